/*
 * Moves one item between its scene position and a target, in the tool shed or the vault, and keeps
 * its placement in the shared doNotDestroyEquipment record. Start restores the placement from
 * objectStates[objectID]. After the unlock object has been seen active, an armed interaction or
 * the equals key in debug mode calls moveOBJ. moveOBJ places the item, swaps tube1 for tube2 and
 * turns off its collider. If doReturn is set, a later move sends it back. Each placement or return
 * also adjusts equipCounter.
 */
using UnityEngine;

public class moveAllegro : MonoBehaviour
{ 
	[Tooltip("Object ID for use in doNotDestroyEquipment array")]
	public int objectID;
    [Tooltip("Target object to move this object to")]
    public Transform target;
    [Tooltip("If true, the user can click on the object and it will return to its origin")]
    public bool doReturn;
    [Tooltip("inShed - set to TRUE if in the tool shed")]
	public bool inShed;

    public bool isDebug;

    private doNotDestroyEquipment doNotDestroyEquipmentScript;

    private bool isActive;
    private Vector3 origin;

    private bool atLocation;

    public GameObject tube1;
    public GameObject tube2;

    public Transform placeholdertarget;

    public Collider objectCollider;

    public GameObject unlock;
    private bool unlocked;

    private BoxCollider m_boxCollider; //Collider for the Allegro (mask)

    // Start is called before the first frame update
    void Start()
    {
		doNotDestroyEquipmentScript = FindObjectOfType<doNotDestroyEquipment>();
		
        // Captured before updateObjectState may move the object, so origin is always the position
        // set in the scene.
        origin = transform.position;

        m_boxCollider = this.transform.gameObject.GetComponent<BoxCollider>();

        isActive = false;

        unlocked = false;

        updateObjectState();
    }

    // Update is called once per frame
    void Update()
    {
        if(unlock.activeInHierarchy)
        {
            // Latched: once the unlock object has been active, the item stays usable even if that
            // object is hidden later.
            unlocked = true;
        }

        if(isDebug && Input.GetKeyUp(KeyCode.Equals))
        {
            moveOBJ();
        }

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
		// With inShed true: 0 leaves it at origin, 1 puts it on target, 2 hides it. With inShed
		// false: 0 hides it, 1 leaves it at origin, 2 puts it on target. Other values change
		// nothing.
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

    void moveOBJ()
    {
        if (!atLocation)
        {
            transform.position = target.position;
            transform.rotation = target.rotation;
            atLocation = !atLocation;

            tube1.SetActive(false);
            tube2.SetActive(true);

            objectCollider.enabled = false;

            if(inShed)
            {
                updatedoNotDestroyEquipment(1);

                // tube2 is moved to placeholdertarget only for the shed placement.
                tube2.transform.position = placeholdertarget.position;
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
                atLocation = !atLocation;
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
		// Example: shed placement writes 1 and adds 1 to equipCounter; vault placement writes 2
		// and subtracts 1. A return writes 0 in the shed or 1 in the vault, subtracting or adding
		// 1 to match.
		doNotDestroyEquipmentScript.objectStates[objectID] = val;  //User has Allegro holder

		if(val == 1)
        {
            doNotDestroyEquipmentScript.equipCounter += 1;
        }
        else
        {
            doNotDestroyEquipmentScript.equipCounter -= 1;
        }
	}
}
