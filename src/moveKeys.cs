using UnityEngine;

/// <summary>
/// Moves a set of four keys plus this object between their start spots and target spots, mirroring
/// the shared objectStates entry so the shed and bin scenes agree.
/// </summary>
public class moveKeys : MonoBehaviour
{
    [Tooltip("Object ID for use in doNotDestroyEquipment array")]
    public int objectID;
    public Transform target1;
    public Transform target2;
    public Transform target3;
    public Transform target4;
    public Transform target_obj;
    [Tooltip("If true, the user can click on the object and it will return to its origin")]
    public bool doReturn;
    [Tooltip("inShed - set to TRUE if in the tool shed")]
    public bool inShed;

    // Declare the script to pull the player inventory position from
    private doNotDestroyEquipment doNotDestroyEquipmentScript;

    // Start Info
    private bool isActive;
    /// <summary>
    /// Captured once in Start, so a return always goes to where the keys sat when the scene loaded.
    /// </summary>
    Vector3 origin1, origin2, origin3, origin4, origin_obj;
    Quaternion origin_rot_obj, origin_rot1, origin_rot2, origin_rot3, origin_rot4;
    /// <summary>
    /// Set on scene load when objectStates already has the keys on their targets, so the next click
    /// returns them.
    /// </summary>
    private bool atLocation;
    public GameObject key1, key2, key3, key4, unlock;
    /// <summary>
    /// Latches true once unlock is seen active and is never cleared here, so hiding unlock later
    /// does not relock the keys.
    /// </summary>
    private bool unlocked;

    // Start is called before the first frame update
    void Start()
    {
        // Assign the value of the script
        doNotDestroyEquipmentScript = FindObjectOfType<doNotDestroyEquipment>();

        // Save off the position of the original object so we can return it
        origin1 = key1.transform.position;
        origin2 = key2.transform.position;
        origin3 = key3.transform.position;
        origin4 = key4.transform.position;

        origin_rot1 = key1.transform.rotation;
        origin_rot2 = key2.transform.rotation;
        origin_rot3 = key3.transform.rotation;
        origin_rot4 = key4.transform.rotation;

        origin_rot_obj = transform.rotation;
        origin_obj = transform.position;

        isActive = false;
        unlocked = false;

        // update the scene with what to show saved in the "objectStates" of the script object
        updateObjectState();
    }

    // Update is called once per frame
    void Update()
    {
        // Check to see if in the move state and UNLOCKED - if so, move the object
        if (unlock.activeInHierarchy == true) unlocked = true;
        // Both the hover state from makeActive and the unlock latch are required; either alone
        // ignores input.
        if (isActive == true && unlocked == true)
        {
            // Check for a key, joystick button or mouse click to move it
            if (Input.GetKeyUp(KeyCode.E) || Input.GetKeyUp(KeyCode.JoystickButton1) || Input.GetMouseButtonDown(0))
            {
                // Move the object
                moveOBJ();
            }
        }
    }

    /// <summary>
    /// State 0 is untouched, 1 is taken in the shed, 2 is placed in the bin; inShed picks which
    /// meaning applies in this scene.
    /// </summary>
    private void updateObjectState()
    {
        // Update the placed objects to match the state of the container object
        switch (doNotDestroyEquipmentScript.objectStates[objectID])
        {
            case 0: // not used yet - shed or object bin
                // In the shed an untouched item is reset to its start; in the bin scene it has not
                // been brought yet, so the keys are hidden.
                if (inShed == true)
                {
                    // Move the Object to its place
                    key1.transform.position = origin1;
                    key2.transform.position = origin2;
                    key3.transform.position = origin3;
                    key4.transform.position = origin4;
                    transform.position = origin_obj;
                    transform.rotation = origin_rot_obj;
                }
                else
                {
                    // Turn it off
                    key1.SetActive(false);
                    key2.SetActive(false);
                    key3.SetActive(false);
                    key4.SetActive(false);
                }
                break;
            // In the bin scene the keys go back to their start spots, but their rotations and this
            // object's transform are left as loaded.
            case 1: // in the shed
                if (inShed == true)
                {
                    // Move it to its proper shed location
                    key1.transform.position = target1.position;
                    key1.transform.rotation = target1.rotation;
                    key2.transform.position = target2.position;
                    key2.transform.rotation = target2.rotation;
                    key3.transform.position = target3.position;
                    key4.transform.position = target4.position;
                    key3.transform.rotation = target3.rotation;
                    key4.transform.rotation = target4.rotation;
                    transform.position = target_obj.position;
                    transform.rotation = target_obj.rotation;
                    atLocation = true;
                }
                else
                {
                    key1.transform.position = origin1;
                    key2.transform.position = origin2;
                    key3.transform.position = origin3;
                    key4.transform.position = origin4;
                }
                break;
            // Once in the bin, the shed copy is hidden so the item cannot be taken twice.
            case 2: // in the object bin
                // Only the key objects are switched off here; this object itself stays active.
                if (inShed == true)
                {
                    // Turn it off
                    key1.SetActive(false);
                    key2.SetActive(false);
                    key3.SetActive(false);
                    key4.SetActive(false);
                }
                else
                {
                    // Move it to its proper object bin location
                    key1.transform.position = target1.position;
                    key1.transform.rotation = target1.rotation;
                    key2.transform.position = target2.position;
                    key2.transform.rotation = target2.rotation;
                    key3.transform.position = target3.position;
                    key4.transform.position = target4.position;
                    key3.transform.rotation = target3.rotation;
                    key4.transform.rotation = target4.rotation;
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
    /// Toggles between target and origin; the shed writes states 0 and 1, the bin scene writes 1
    /// and 2.
    /// </summary>
    private void moveOBJ()
    {
        if (atLocation == false)
        {
            // Move it to the target
            key1.transform.position = target1.position;
            key1.transform.rotation = target1.rotation;
            key2.transform.position = target2.position;
            key2.transform.rotation = target2.rotation;
            key3.transform.position = target3.position;
            key3.transform.rotation = target3.rotation;
            key4.transform.position = target4.position;
            key4.transform.rotation = target4.rotation;
            transform.position = target_obj.position;
            transform.rotation = target_obj.rotation;
            atLocation = !atLocation;
            // Moving to a target in the shed writes 1 and adds one to equipCounter; in the bin
            // scene it writes 2 and subtracts one.
            if (inShed == true) updatedoNotDestroyEquipment(1); else updatedoNotDestroyEquipment(2);

        }
        else
        {
            // Check to see if user can return object - if so, return it, if not do nothing.
            if (doReturn == true)
            {
                // Return object to its original location
                key1.transform.position = origin1;
                key2.transform.position = origin2;
                key3.transform.position = origin3;
                key4.transform.position = origin4;
                key1.transform.rotation = origin_rot1;
                key2.transform.rotation = origin_rot2;
                key3.transform.rotation = origin_rot3;
                key4.transform.rotation = origin_rot4;
                transform.rotation = origin_rot_obj;
                transform.position = origin_obj;
                atLocation = !atLocation;
                // A shed return writes 0 and subtracts one; a bin return writes 1 and adds one, so
                // the counter tracks items in state 1.
                if (inShed == true) updatedoNotDestroyEquipment(0); else updatedoNotDestroyEquipment(1);
            }
        }
    }

    /// <summary>
    /// Any value other than 1 decrements, so writing 0 or 2 both lower equipCounter by one.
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
