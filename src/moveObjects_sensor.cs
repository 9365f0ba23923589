using UnityEngine;

// used on start leg pedestal
public class moveObjects_sensor : MonoBehaviour
{

    
    /// <summary>
    /// Index into doNotDestroyEquipment.objectStates; it must be unique per piece and within that
    /// array's bounds.
    /// </summary>
    [Tooltip("Object ID for use in doNOTdestry array")]
    public int objectID;
    
    [Tooltip("Target object to move this object to")]
    public Transform target;

    [Tooltip("If true, the user can click on the object and it will return to its origin")]
    public bool doReturn;
    
    [Tooltip("inShed - set to TRUE if in the tool shed")]
    public bool inShed;

    [Tooltip("atVault - set to TRUE if this is the Vault scene BUT NOT FOR Senors")]
    public bool atVault;

    // the sensor game object - used to manage the sensor colliders
    public GameObject theSensor;
    //determine Equipment is in the proper postion - moved from the equipment shed to the sensor
    public BoxCollider bCollider;
    /// <summary>
    /// Found at Start with FindObjectOfType; a doNotDestroyEquipment instance must exist in the
    /// scene, or updateObjectState throws.
    /// </summary>
    private doNotDestroyEquipment doNotDestroyEquipmentScript;
    
    // determine if this object is the active object to interact with
    private bool isActive;
    // capture the original position of this object
    private Vector3 origin_pos;
    // capture the original rotation of this object
    private Quaternion origin_rot;
    // determine if the object has been successfully placed or not
    private bool atLocation;
    /// <summary>
    /// Interaction stays locked until this object becomes active in the hierarchy. Once seen,
    /// unlocked stays true.
    /// </summary>
    public GameObject unlock;
    public bool unlocked;

    /// <summary>
    /// Cleared after the first placement (see manageSensor), so makeActive no longer arms this
    /// object.
    /// </summary>
    public bool processPointerEvent = true;

    // Start is called before the first frame update
    void Start()
    {
        // finds the script in the scene that is housing the doNotDestroyEquipment script
        doNotDestroyEquipmentScript = FindObjectOfType<doNotDestroyEquipment>();

        // Captured before updateObjectState moves the object, so origin stays the scene-authored
        // spot even when the saved state relocates it.
        origin_pos = transform.position;
        origin_rot = transform.rotation;

        isActive = false;
        // Must be assigned in the inspector; Start hides it, and Update polls its active state.
        unlock.SetActive(false);
        unlocked = false;

        // Overwrites any inspector value with the nearest BoxCollider on this object or its
        // parents.
        bCollider = GetComponentInParent<BoxCollider>();

        // Applies the state saved in objectStates so the object matches where it was last left
        // across scenes.
        updateObjectState();
    }

    // Update is called once per frame
    void Update()
    {
        // Latches: once unlock has been seen active, unlocked never goes back to false, even if
        // unlock is hidden again.
        if(unlock.activeInHierarchy)
        {
            unlocked = true;
        }
        
        if (isActive)
        {
            if (unlocked)
            {
                // Keyboard E, joystick button 1 or the Oculus index trigger. Key bindings fire on
                // release, the trigger on press.
                if (Input.GetKeyUp(KeyCode.E) || Input.GetKeyUp(KeyCode.JoystickButton1) || OVRInput.GetDown(OVRInput.Button.PrimaryIndexTrigger))
                {
                    moveOBJ();
                }
            }
        }

    }

    //the doNotDestoryEquipment script stores the state of this piece of equiment in the array doNotDestoryEquipmentScript.objectStates
    // the objectStates array is updated through out the equipment tutorial.  Need to set the state of this object in the last state used.
    private void updateObjectState()
    {
        // State meanings depend on inShed. For example, state 1 puts a shed copy at its target and
        // a vault copy at its origin. Values other than 0 to 2 leave the object untouched.
        switch(doNotDestroyEquipmentScript.objectStates[objectID])
        {
            // default
            case 0:
                //check to see if it is in the shed
                if(!inShed)
                {
                    // if not in the shed, hide this object because it has been place in the sensor
                    gameObject.SetActive(false);
                }
                else
                {
                    // if this object is in the shed, place it back where it should be in the shed
                    transform.position = origin_pos;
                }
                break;
            // it is at the source
            case 1:
                //check to see if it is in the shed
                if(!inShed)
                {
                    // if it is not in the shed, move it back to the source position
                    transform.position = origin_pos;
                }
                else
                {
                    // if it is in the shed, move it to the position it should be in place - hosting the sensor equipment
                    transform.position = target.position;
                    // Only the shed copy takes the target rotation here; in case 0 and the vault
                    // branch of case 1 the object keeps its authored rotation.
                    transform.rotation = target.rotation;
                    atLocation = true;
                }
                break;
            // state for the item is in the shed and ready to be used and in the shed
            case 2:
                //check to see if it is in the shed
                if(!inShed)
                {
                    // update the orientation of the objects so they are in the proper place on the shed table
                    transform.position = target.position;
                    transform.rotation = target.rotation;
                    atLocation = true;
                }
                else
                {
                    // this item is not ready for use, hide it
                    gameObject.SetActive(false);
                }
                break;
            // default - do nothing.
            default:
                break;
        }
    }

    // process called by the emitRayEquip01.cs script
    public void makeActive()
    {
        // While processPointerEvent is false, pointer hover never arms the object, so it cannot be
        // moved again.
        if (processPointerEvent == true)
        {
            isActive = true;
        } else
        {
            isActive = false;
        }
    }

    // process called by the emitRayEquip01.cs script
    public void makeInactive()
    {
        isActive = false;
    }

    // primary function of scritp - moves object to next location
    private void moveOBJ()
    {
        // check to see if the object is at the source
        if (!atLocation)
        {
            // move the object to the next location
            transform.position = target.position;
            transform.rotation = target.rotation;

            // update the atLOcation boolean variable
            atLocation = !atLocation;
            // update the doNotDestroyEquipment.objectState[x] value  
            if (inShed)
            {
                // Use: objectState = 0 - source location
                //      objectState = 1 - in owners hands at proper place in shed
                //      ObjectState = 2 - can't use - in tool shed because it's in use
                updatedoNotDestroyEquipment(1);
            } else
            {
                // If we are not in the shed, we are using the tripod on the sensor
                updatedoNotDestroyEquipment(2);
            }
            // Called only on the move to target: it disables pointer handling here and on
            // theSensor's tutorial_checkEquipementSetup.
            manageSensor();
        }
        else
        {
            // check to see if we need to return the piece of equipment to the origin position and rotation  
            if (doReturn)
            {
                // move the object back to the source
                transform.position = origin_pos;
                transform.rotation = origin_rot;

                //update the atLocation boolean variable
                atLocation = !atLocation;

                // update the doNotDestroyEquipment.objectState[x] value  
                if (inShed)
                {
                    // Use: objectState = 0 - source location
                    //      objectState = 1 - in owners hands at proper place in shed
                    //      ObjectState = 2 - can't use - in tool shed because it's in use
                    updatedoNotDestroyEquipment(0);
                } else
                {
                    // If we are not in the shed, we are using the tripod on the sensor
                    updatedoNotDestroyEquipment(1);
                }


            }
        }
    }

    private void manageSensor()
    {
        // theSensor must carry tutorial_checkEquipementSetup, or this throws.
        theSensor.GetComponent<tutorial_checkEquipementSetup>().processPointerEvent = false;
        processPointerEvent = false;
    }

    // this function updates the array that tracks the sate of the tools in the equipment tutorial
    private void updatedoNotDestroyEquipment(int val)
    {
        // objectID indexes the shared array directly; an out-of-range ID throws
        // IndexOutOfRangeException.
        doNotDestroyEquipmentScript.objectStates[objectID] = val;

        // The counter goes up only for state 1 and down for 0 and 2. A vault placement (state 2)
        // therefore decrements, and returning it to state 1 increments.
        if (val == 1)
        {
            doNotDestroyEquipmentScript.equipCounter++;
        } else
        {
            doNotDestroyEquipmentScript.equipCounter--;
        }
    }

}
