using UnityEngine;

/// <summary>
/// Vault door: with the key present and pointed at, one click opens the door, moves the key into
/// the lock and advances the tutorial.
/// </summary>
public class VaultDoorScript : MonoBehaviour
{

    // is this vault door active - is this the door the user should be interacting with - this is set to true if the mouse uses a raycast against the collider attached to this transform
    public bool isActive;

    //animation controller for the door
    public Animator ac_door;

    // Is the door opened
    public bool toggle;

    // is the door unlocked with key
    public GameObject unlocked;

    // the key
    public GameObject keys;

    // the key in the lock visualization
    public GameObject keyinlock;

    // do we have the keys
    private bool haskeys;

    // target transform to move the key to
    public GameObject target;

    // collider that determine active object using screen space raycast
    public Collider boxCollider;

    // allow us to update the appropriate step in the tutorial
    public tutorial_vault tutorial_Vault;



    // Tutorial Step Value - default is 1 - but depends on where the lever is attached in the tutorial process
    public int tutorialStepValue = 1;






    // Start is called before the first frame update
    void Start()
    {
        //turn off the unlocked keyIcon UI until the door is opened
        unlocked.SetActive(false);
        // make sure this object is inactive
        isActive = false;
        // determine if we of the keys to open the vault
        if(keys.activeInHierarchy)
        {
            // Key possession is sampled only at Start; if keys becomes active later, the door
            // stays unusable.
            haskeys = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // process player input based on ray collision on this object while the interactive callback function is processed
        if (isActive)
        {
            if (haskeys)
            {
                // process the keyboard input from the user
                if (Input.GetKeyUp(KeyCode.E) || Input.GetKeyUp(KeyCode.JoystickButton1) || Input.GetMouseButtonDown(0))
                {
                    // toggle only ever becomes true here, so the Animator bool stays "opened".
                    toggle = true;
                    // update the keyicon to active
                    unlocked.SetActive(true);

                    // move the key from the user hand to the vault door
                    this.keys.transform.position = target.transform.position;

                    // activate the key in the lock visual
                    keyinlock.SetActive(true);

                    // update the animator
                    ac_door.SetBool("VaultOpened", toggle);

                    // turn off the collider
                    boxCollider.enabled = false;

                    // provide the tutorial_vault object the tutorial step value to control where we are in the tutorial process
                    tutorial_Vault.tutorialStep(tutorialStepValue);
                }
                

            }
        }

    }


    // the code that is called by the ray cast from the controllers to interact with this object to open the door
    public void makeActive()
    {
        isActive = true;
    }

    public void makeInactive()
    {
        isActive = false;
    }
}
