using UnityEngine;

/// <summary>
/// Handles three cones moved as a set along with this object, between their scene poses and targets
/// in the shed or vault, and keeps the placement in the shared doNotDestroyEquipment record. Start
/// records every origin position and rotation, then restores the saved state. Once the unlock
/// object has been seen, Update lets an armed interaction or the debug equals key call moveOBJ.
/// Placing in the vault also shows safetyTape. With doReturn set, a second move puts everything
/// back and updates the record.
/// </summary>
public class moveCones : MonoBehaviour
{
    [Tooltip("Object ID for use in doNotDestroyEquipment array")]
    public int objectID;
    public Transform target1;
    public Transform target2;
    public Transform target3;
	
	/// <summary>
	/// This object's own target, used by shed placement and by moves; the state-2 restore does not
	/// move this object.
	/// </summary>
	public Transform target_obj;
    [Tooltip("If true, the user can click on the object and it will return to its origin")]
    public bool doReturn;
    [Tooltip("inShed - set to TRUE if in the tool shed")]
    public bool inShed;

    [Tooltip("Collider for Object")]
    public Collider objectCollider;

    public bool isDebug;

    private doNotDestroyEquipment doNotDestroyEquipmentScript;

    private bool isActive;
    /// <summary>
    /// Origins are kept per cone, and rotations are kept too, so a return restores the exact pose.
    /// </summary>
    private Vector3 origin1;
    private Vector3 origin2;
    private Vector3 origin3;
	private Vector3 origin_obj;
	
	private Quaternion origin_rot_obj;

    private Quaternion origin_rot1;
    private Quaternion origin_rot2;
    private Quaternion origin_rot3;

    private bool atLocation;

    public GameObject cone1;
    public GameObject cone2;
    public GameObject cone3;

    public GameObject unlock;
    private bool unlocked;

    public GameObject safetyTape;

    // Start is called before the first frame update
    void Start()
    {
        doNotDestroyEquipmentScript = FindObjectOfType<doNotDestroyEquipment>();

        // Recorded before updateObjectState moves anything, so these are the poses set in the
        // scene.
        origin1 = cone1.transform.position;
        origin2 = cone2.transform.position;
        origin3 = cone3.transform.position;

        origin_rot1 = cone1.transform.rotation;
        origin_rot2 = cone2.transform.rotation;
        origin_rot3 = cone3.transform.rotation;
		
		origin_rot_obj = transform.rotation;
		origin_obj = transform.position;

        isActive = false;

        unlocked = false;

        updateObjectState();
    }

    // Update is called once per frame
    void Update()
    {
        if (unlock.activeInHierarchy)
        {
            // Latched: stays true even if the unlock object is hidden later.
            unlocked = true;
        }

        if (isDebug && Input.GetKeyUp(KeyCode.Equals))
        {
            moveOBJ();
        }

        // Input is read only when makeActive has armed the script and the unlock has been latched.
        if (isActive && unlocked)
        {
            if (Input.GetKeyUp(KeyCode.E) || Input.GetKeyUp(KeyCode.JoystickButton1) || Input.GetMouseButtonDown(0))
            {
                moveOBJ();
            }
        }
    }

    private void updateObjectState()
    {
        // With inShed true: 0 puts the cones and this object back at origin, 1 puts all of them on
        // their targets, 2 hides the cones. With inShed false: 0 hides the cones, 1 returns the
        // cones to origin, 2 places only the cones on their targets. The cases that hide cones
        // leave this object active; other values do nothing.
        switch (doNotDestroyEquipmentScript.objectStates[objectID])
        {
            case (0):
                //gameObject is not in shed

                if (!inShed)
                {
                    cone1.SetActive(false);
                    cone2.SetActive(false);
                    cone3.SetActive(false);
                }
                else
                {
                    cone1.transform.position = origin1;
                    cone2.transform.position = origin2;
                    cone3.transform.position = origin3;
					
					transform.position = origin_obj;
					transform.rotation = origin_rot_obj;
                }
                break;

            case 1:
                //gameobject is in shed
                if (!inShed)
                {
                    cone1.transform.position = origin1;
                    cone2.transform.position = origin2;
                    cone3.transform.position = origin3;
                }
                else
                {
                    cone1.transform.position = target1.position;
                    cone1.transform.rotation = target1.rotation;

                    cone2.transform.position = target2.position;
                    cone2.transform.rotation = target2.rotation;

                    cone3.transform.position = target3.position;
                    cone3.transform.rotation = target3.rotation;
					
					transform.position = target_obj.position;
					transform.rotation = target_obj.rotation;
                    // Setting atLocation here makes the next moveOBJ take the return branch.
                    atLocation = true;
                }
                break;

            case 2:
                //gameobject is in vault
                if (inShed)
                {
                    cone1.SetActive(false);
                    cone2.SetActive(false);
                    cone3.SetActive(false);
                }
                else
                {
                    cone1.transform.position = target1.position;
                    cone1.transform.rotation = target1.rotation;

                    cone2.transform.position = target2.position;
                    cone2.transform.rotation = target2.rotation;

                    cone3.transform.position = target3.position;
                    cone3.transform.rotation = target3.rotation;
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

    void moveOBJ()
    {
        if (!atLocation)
        {
            cone1.transform.position = target1.position;
            cone1.transform.rotation = target1.rotation;

            cone2.transform.position = target2.position;
            cone2.transform.rotation = target2.rotation;

            cone3.transform.position = target3.position;
            cone3.transform.rotation = target3.rotation;
			
			transform.position = target_obj.position;
			transform.rotation = target_obj.rotation;

            atLocation = !atLocation;

            // The collider is turned off after placing, whether or not doReturn allows a return.
            objectCollider.enabled = false;

            if (inShed)
            {
                updatedoNotDestroyEquipment(1);
            }
            else
            {
                // Vault placement also shows the safety tape; a return does not hide it again.
                safetyTape.SetActive(true);
                updatedoNotDestroyEquipment(2);
            }
        }
        else
        {
            if (doReturn)
            {
                cone1.transform.position = origin1;
                cone2.transform.position = origin2;
                cone3.transform.position = origin3;

                cone1.transform.rotation = origin_rot1;
                cone2.transform.rotation = origin_rot2;
                cone3.transform.rotation = origin_rot3;
				
				// A return restores the positions and rotations of all three cones and this
				// object, then flips atLocation back.
				transform.rotation = origin_rot_obj;
				transform.position = origin_obj;

                atLocation = !atLocation;
                if (inShed)
                {
                    updatedoNotDestroyEquipment(0);
                }
                else
                {
                    updatedoNotDestroyEquipment(1);
                }
            }
        }
    }

    private void updatedoNotDestroyEquipment(int val)
    {
        // Writing 1 adds 1 to equipCounter and writing 0 or 2 subtracts 1. Example: a shed
        // placement gives +1, then a shed return writes 0 and gives -1, a net change of zero.
        doNotDestroyEquipmentScript.objectStates[objectID] = val;  //User has Cone holder

        if (val == 1)
        {
            doNotDestroyEquipmentScript.equipCounter += 1;
        }
        else
        {
            doNotDestroyEquipmentScript.equipCounter -= 1;
        }
    }
}
