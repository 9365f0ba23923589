using UnityEngine;

/// <summary>
/// Single-object version of moveKeys: moves this object to target and back, keeping objectStates
/// and equipCounter in step.
/// </summary>
public class moveObjects_v2 : MonoBehaviour
{
    [Tooltip("Object ID for use in doNotDestroyEquipment array")]
    public int objectID;
    [Tooltip("Target object to move this object to")]
    public Transform target;
    [Tooltip("If true, the user can click on the object and it will return to its origin")]
    public bool doReturn;
    [Tooltip("inShed - set to TRUE if in the tool shed")]
    public bool inShed;
    /// <summary>
    /// In the vault scene the box collider is switched off after the first move, so the object can
    /// no longer be clicked back.
    /// </summary>
    [Tooltip("atVault - set to TRUE if this is the Vault scene BUT NOT FOR Senors")]
    public bool atVault;

    public BoxCollider bCollider;

    // Declare the script to pull the player inventory position from
    private doNotDestroyEquipment doNotDestroyEquipmentScript;

    // Start Info
    private bool isActive;
    Vector3 origin_pos;
    Quaternion origin_rot;
    private bool atLocation;
    public GameObject unlock;
    /// <summary>
    /// Set only from unlock becoming active; Start hides unlock, so something else must show it
    /// before input counts.
    /// </summary>
    public bool unlocked; 

    // Start is called before the first frame update
    void Start()
    {
        // Assign the value of the script
        doNotDestroyEquipmentScript = FindObjectOfType<doNotDestroyEquipment>();

        // Save off the position of the original object so we can return it
        origin_pos = transform.position;
        origin_rot = transform.rotation;
        isActive = false;

        unlock.SetActive(false);
        unlocked = false;

        // Overwrites any collider set in the editor with the first BoxCollider on this object or a
        // parent.
        bCollider = GetComponentInParent<BoxCollider>();

        // update the scene with what to show saved in the "objectStates" of the script object
        updateObjectState();
    }

    // Update is called once per frame
    void Update()
    {
        // Check to see if in the move state - if so, move the object
        if (unlock.activeInHierarchy == true) unlocked = true;
        if(isActive == true && unlocked == true)
        {
            // Check for a key, joystick button or mouse click to move it
            if (Input.GetKeyUp(KeyCode.E) || Input.GetKeyUp(KeyCode.JoystickButton1) || Input.GetMouseButtonDown(0))
            {
                // Move the object
                moveOBJ();
            }
        }
    }

    private void updateObjectState()
    {
        // Update the placed objects to match the state of the container object
        switch(doNotDestroyEquipmentScript.objectStates[objectID])
        {
            // In the shed only the position is reset; rotation stays as loaded.
            case 0: // not used yet - shed or object bin
                if (inShed == true)
                {
                    // Move the Object to its place
                    transform.position = origin_pos;
                }
                else
                {
                    // Turn it off
                    gameObject.SetActive(false);
                }
                break;
            // In the bin scene an item taken from the shed is shown at its start, waiting to be
            // placed.
            case 1: // in the shed
                if (inShed == true)
                {
                    // Move it to its proper shed location
                    transform.position = target.position;
                    transform.rotation = target.rotation;
                    atLocation = true;
                } else
                {
                    transform.position = origin_pos;
                }
                break;
            case 2: // in the object bin
                if (inShed == true)
                {
                    // Turn it off
                    gameObject.SetActive(false);
                }
                else
                {
                    // Move it to its proper object bin location
                    transform.position = target.position;
                    transform.rotation = target.rotation;
                    atLocation = true;
                }
                break;
            default:
                break;
        }
    }

    public void makeActive()
    {
        isActive = true;
    }

    public void makeInactive()
    {
        isActive = false;
    }

    /// <summary>
    /// Same transitions as moveKeys: shed writes 1 then 0, bin scene writes 2 then 1.
    /// </summary>
    private void moveOBJ()
    {
        if (atLocation == false)
        {
            // Move it to the target
            transform.position = target.position;
            transform.rotation = target.rotation;
            atLocation = !atLocation;
            if (inShed == true) updatedoNotDestroyEquipment(1); else updatedoNotDestroyEquipment(2);
            // Only disabled on the forward move; a return does not turn the collider back on.
            if (atVault == true)
            {
                bCollider.enabled = false;
            }
        } else
        {
            // Check to see if user can return object - if so, return it, if not do nothing.
            if (doReturn == true)
            {
                // Return object to its original location
                transform.position = origin_pos;
                transform.rotation = origin_rot;
                atLocation = !atLocation;
                if (inShed == true) updatedoNotDestroyEquipment(0); else updatedoNotDestroyEquipment(1);
            }
        }
    }

    /// <summary>
    /// Only a value of 1 counts up; 0 and 2 both count down by one.
    /// </summary>
    private void updatedoNotDestroyEquipment(int val)
    {
        // Update the container object if state (value) changes
        doNotDestroyEquipmentScript.objectStates[objectID] = val;

        // Update the object bin counter if this object is used in the object bin
        if (val == 1)
        {
            // Add one
            doNotDestroyEquipmentScript.equipCounter = doNotDestroyEquipmentScript.equipCounter + 1;
        } else
        {
            // Subtract one
            doNotDestroyEquipmentScript.equipCounter = doNotDestroyEquipmentScript.equipCounter - 1;
        }
    }
}
