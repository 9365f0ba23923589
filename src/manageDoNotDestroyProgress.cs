/*
 * Removes a duplicate doNotDestroyEquipment object in Start. Of the first two found, the one with
 * the higher instance ID is destroyed, and any others are left.
 */
using UnityEngine;

public class manageDoNotDestroyProgress : MonoBehaviour
{
    public doNotDestroyEquipment[] dndOBJ;

    // Start is called before the first frame update
    void Start()
    {
        dndOBJ = FindObjectsOfType<doNotDestroyEquipment>();

        if (dndOBJ.Length > 1)
        {
            if (dndOBJ[0].GetInstanceID() < dndOBJ[1].GetInstanceID())
            {
                Destroy(dndOBJ[1].gameObject);
            }
            else
            {
                Destroy(dndOBJ[0].gameObject);
            }
        }
    }
}
