/*
 * Deactivates the attached GameObject, and with it its children, at Start.
 */
using UnityEngine;

public class turnMeOffAtStart : MonoBehaviour
{
    void Start()
    {
        gameObject.SetActive(false);
    }

}
