using UnityEngine;

/// <summary>
/// Equipment hotspot: once unlocked and pointed at, a click reports theEquipement to
/// tutorial_vault.
/// </summary>
public class tutorial_checkEquipementSetup : MonoBehaviour
{
    [Tooltip("Select the name of this piece of equipement")]
    public siteEquipement theEquipement;

    [Tooltip("Select the tutorial_valut script")]
    public tutorial_vault m_tutorial_vault;

    [Tooltip("Object to Sense for the Unlocked State")]
    public GameObject unlock;

    public bool processPointerEvent = true;

    /// <summary>
    /// Member names must match the case labels in tutorial_vault.getEquipementInPlace exactly,
    /// because the value is passed as ToString().
    /// </summary>
    public enum siteEquipement
    {
        crank,
        hardHat,
        harness,
        ladder,
        safetyCones,
        safetyGlasses,
        sensor,
        tripod,
        blower
    }


    private bool unlocked;
    private bool isActive;

    // Update is called once per frame
    void Update()
    {
        // Latches true the first time unlock is active and never resets.
        if(unlock.activeInHierarchy)
        {
            unlocked = true;
        }
        
        if (isActive)
        {
            if (unlocked)
            {
                // Fires on every click while active, so the same item can be reported repeatedly;
                // the receiver only sets a flag.
                if (Input.GetKeyUp(KeyCode.E) || Input.GetKeyUp(KeyCode.JoystickButton1) || Input.GetMouseButtonDown(0))
                {
                    // tells the tutorial_vault script that this piece of equipment is in the sensorming area - so we can move to the next step in the tutorial
                    m_tutorial_vault.getEquipementInPlace(theEquipement.ToString());
                }
            }
        }

    }

    // determines if the equipment is sensored and ready to set up
    public void makeActive()
    {
        // Cleared by moveObjects_sensor.manageSensor after placement, so this hotspot stops arming
        // itself.
        if (processPointerEvent == true)
        {
            isActive = true;
        } else
        {
            isActive = false;
        }
    }

    // determines if the equipment is sensored and ready to set up
    public void makeInactive()
    {
        isActive = false;
    }
}
