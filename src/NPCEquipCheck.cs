using UnityEngine;

/// <summary>
/// Counts required gear categories placed on their targets and tells the garage tutorial whether
/// all twelve were brought.
/// </summary>
public class NPCEquipCheck : MonoBehaviour
{
    //set these values in the Unity Editor
    public GameObject helm1;
    public GameObject helm2;
    public GameObject helmT1;
    public GameObject helmT2;
    public GameObject glass1;
    public GameObject glass2;
    public GameObject glassT1;
    public GameObject glassT2;
    public GameObject aid;
    public GameObject aidT;
    public GameObject k1;
    public GameObject k2;
    public GameObject k3;
    public GameObject kT1;
    public GameObject kT2;
    public GameObject kT3;
    public GameObject kT4;
    public GameObject k4;
    public GameObject walkie1;
    public GameObject walkieT1;
    public GameObject walkie2;
    public GameObject walkieT2;
    public GameObject crank1;
    public GameObject crank2;
    public GameObject crank1T;
    public GameObject crank2T;
    public GameObject ladder;
    public GameObject ladderT;
    public GameObject tripod;
    public GameObject tripodT;
    public GameObject allegro1;
    public GameObject allegro2;
    public GameObject allegro1T;
    public GameObject allegro2T;
    public GameObject sensor1;
    public GameObject sensor2;
    public GameObject sensor1T;
    public GameObject sensor2T;
    public GameObject cone1;
    public GameObject cone1T;

    // Start Info
    public bool isActive;

    [Tooltip("the script tutorial_garage")]
    public tutorial_garage tutorial_Garage;

    private int tutorialGaragePointer;
    private int NeededEquipCounter;

    // Declare the scripts to pull the player inventory position from
    private doNotDestroyEquipment doNotDestroyEquipmentScript;
    private dontDestroyProgress dontDestroyProgressScript;

    public GameObject DoorToExit;
    public Renderer doorToHighlight;
    public Texture2D yellowDoorTexture;
    public Animator AC_Character;

    // Start is called before the first frame update
    void Start()
    {
        // Assign the value of the script
        doNotDestroyEquipmentScript = FindObjectOfType<doNotDestroyEquipment>();
        NeededEquipCounter = 0;
        dontDestroyProgressScript = FindObjectOfType<dontDestroyProgress>();
    }

    // Update is called once per frame
    void Update()
    {
        // The Equals key swaps the door texture to yellow regardless of isActive.
        if(Input.GetKeyDown(KeyCode.Equals)) 
        {
            doorToHighlight.material.mainTexture = yellowDoorTexture;
        }
        // Check to see when/if to run the script
        if (isActive == true)
        {
            // Check for a key, joystick button or mouse click to run the check
            if (Input.GetKeyUp(KeyCode.E) || Input.GetKeyUp(KeyCode.JoystickButton1) || Input.GetMouseButtonDown(0))
            {
                // Zero the equip counter to prevent resubmits
                NeededEquipCounter = 0;

                // Check to see if equipment is there
                gearCheck();
            }
        }
    }

    /// <summary>
    /// Only ever reached if called elsewhere; gearCheck does its own evaluation.
    /// </summary>
    private void processEquipmentCount()
    {
        // Process the count
        if (NeededEquipCounter == doNotDestroyEquipmentScript.equipCounter && NeededEquipCounter == 12)
        {
            tutorial_Garage.tutorialStep(3);
            dontDestroyProgressScript.xtraEquipment = false;
        }
        if (NeededEquipCounter < 12) {
            tutorial_Garage.tutorialStep(4);
            dontDestroyProgressScript.xtraEquipment = false;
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
    /// Twelve checks, one per category; a category counts once even if both of its items are
    /// placed.
    /// </summary>
    private void gearCheck()
    {
        // Check and see if the equipment is in the proper spot
        if (dontDestroyProgressScript.harnessChecked == true)
        {
            NeededEquipCounter++;
        }
        // Helmet Check
        if (helm1.transform.position == helmT1.transform.position || helm2.transform.position == helmT2.transform.position)
        {
            NeededEquipCounter++;
        }
        // Walkie Check
        if (walkie1.transform.position == walkieT1.transform.position || walkie2.transform.position == walkieT2.transform.position)
        {
            NeededEquipCounter++;

        }
        // Glasses Check
        if (glass1.transform.position == glassT1.transform.position || glass2.transform.position == glassT2.transform.position)
        {
            NeededEquipCounter++;
        }
        // Aid Check
        if (aid.transform.position == aidT.transform.position)
        {
            NeededEquipCounter++;

        }
        // Keys Check
        if (k1.transform.position == kT1.transform.position || k2.transform.position == kT2.transform.position || k3.transform.position == kT3.transform.position || k4.transform.position == kT4.transform.position)
        {
            NeededEquipCounter++;
        }
        // Crank Check
        if (crank1.transform.position == crank1T.transform.position || crank2.transform.position == crank2T.transform.position)
        {
            NeededEquipCounter++;
        }
        // Ladder Check
        if (ladder.transform.position == ladderT.transform.position)
        {
            NeededEquipCounter++;
        }
        // Cones Check
        if (cone1.transform.position == cone1T.transform.position)
        {
            NeededEquipCounter++;
        }
        // Tripod Check
        if (tripod.transform.position == tripodT.transform.position)
        {
            NeededEquipCounter++;
        }
        // Allegro Check
        if (allegro1.transform.position == allegro1T.transform.position || allegro2.transform.position == allegro2T.transform.position)
        {
            NeededEquipCounter++;
        }
        // Sensors Check
        if (sensor1.transform.position == sensor1T.transform.position || sensor2.transform.position == sensor2T.transform.position)
        {
            NeededEquipCounter++;
        }

        // Process the count
        if (NeededEquipCounter == 12)
        {
            tutorial_Garage.tutorialStep(3);
            dontDestroyProgressScript.reqEquipTaken = true;
        }
        if ((NeededEquipCounter < 12))
        {
            tutorial_Garage.tutorialStep(4);
            dontDestroyProgressScript.reqEquipTaken = false;
        }
    }
}
