/*
 * In Awake, when more than one dontDestroyProgress object exists, compares the instance IDs of the
 * first two found and destroys the one with the higher ID; any further ones are left.
 */
using UnityEngine;

public class ManageDontDestroyEquipment : MonoBehaviour
{
    public dontDestroyProgress[] dndOBJ;

    private void Awake()
    {
        dndOBJ = FindObjectsOfType<dontDestroyProgress>();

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
