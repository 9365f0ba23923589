/*
 * Hides its GameObject by deactivating it when Unity first calls Start.
 */
using UnityEngine;

public class sensorGame_turnOffOnStart : MonoBehaviour
{
    void Start()
    {
        gameObject.SetActive(false);
    }

}
