/*
 * Moves one item between its scene pose and a target in the shed or vault and records the
 * placement in objectStates of the shared doNotDestroyEquipment. Input is honoured only while the
 * unlocked object is active at that moment and after the tripod object has been seen active. The
 * record update never touches equipCounter.
 */
using UnityEngine;

public class moveCrank : MonoBehaviour
{
  [Tooltip("Object ID for use in doNotDestroyEquipment array")]
  public int objectID;
    [Tooltip("Target object to move this object to")]
    public Transform target;
    [Tooltip("If true, the user can click on the object and it will return to its origin")]
    public bool doReturn;
    [Tooltip("inShed - set to TRUE if in the tool shed")]
	public bool inShed;
    [Tooltip("Collider for Object")]
    public Collider objectCollider;
    public GameObject unlocked;
    public GameObject tripod;
    /// <summary>
    /// Set true the first frame the tripod object is active and never cleared here.
    /// </summary>
    public bool tripodSetup;

    private doNotDestroyEquipment doNotDestroyEquipmentScript;

    private bool isActive;
    private Vector3 origin;
    private Quaternion origin_rot;

    private bool atLocation;

    // Start is called before the first frame update
    void Start()
    {
		doNotDestroyEquipmentScript = FindObjectOfType<doNotDestroyEquipment>();
		
        origin = transform.position;
        // The pose is captured before updateObjectState can move the object, so a return restores
        // the pose set in the scene.
        origin_rot = transform.rotation;

        isActive = false;

        updateObjectState();
    }

    // Update is called once per frame
    void Update()
    {
        if (tripod.activeInHierarchy)
        {
            tripodSetup = true;
        }

        // Here unlocked is a GameObject checked every frame, so hiding it again stops interaction.
        if (isActive && unlocked.activeInHierarchy)
        {
            if (Input.GetKeyUp(KeyCode.E) || Input.GetKeyUp(KeyCode.JoystickButton1) || Input.GetMouseButtonDown(0))
            {
                if(tripodSetup)
                moveOBJ();
            }
        }
    }

    private void updateObjectState()
	{
		// With inShed true: 0 leaves it at origin, 1 puts it on target, 2 hides it. With inShed
		// false: 0 hides it, 1 leaves it at origin, 2 puts it on target. The origin cases set
		// position only.
		switch(doNotDestroyEquipmentScript.objectStates[objectID]){
			case (0):
            //gameObject is not in shed

                if (!inShed)
                {
                    gameObject.SetActive(false);
                }
                else
                {
                    transform.position = origin;
                }
				break;
			
			case 1:
            //gameobject is in shed
                if (!inShed)
                {
                    transform.position = origin;
                }
                else
                {
                    transform.position = target.position;
                    transform.rotation = target.rotation;
                    atLocation = true;
                }
				break;
			
			case 2:
            //gameobject is in vault
                if (inShed)
                {
                    gameObject.SetActive(false);
                }
                else
                {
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

    private void moveOBJ()
    {
        if (!atLocation)
        {
            transform.position = target.position;
            transform.rotation = target.rotation;
            atLocation = !atLocation;

            // The collider is disabled on placement in both locations.
            objectCollider.enabled = false;
            if(inShed)
            {
                updatedoNotDestroyEquipment(1);
            }
            else
            {
                updatedoNotDestroyEquipment(2);
            }
			
        }
        else
        {
            if (doReturn)
            {
                transform.position = origin;
                transform.rotation = origin_rot;
                atLocation = !atLocation;
				// A return writes 0 in the shed and 1 elsewhere, the values updateObjectState
				// treats as at origin.
				if(inShed)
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
		// Only the state slot is written; equipCounter stays as it was.
		doNotDestroyEquipmentScript.objectStates[objectID] = val;  //User has holder
	}
}
