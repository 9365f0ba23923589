/*
 * Disables the listed equipment colliders at startup; UpdateColliders later switches them all on
 * or off together.
 */
using UnityEngine;

public class manageEquipmentColliders : MonoBehaviour
{
    public Collider[] equipmentColliders;

    
    void Start()
    {
        UpdateColliders(false);
    }

    public void UpdateColliders(bool val)
    {
        for(int i = 0; i < equipmentColliders.Length; i++)
        {
            equipmentColliders[i].enabled = val;
        }
    }
}
