using UnityEngine;

/// <summary>
/// Where each piece of equipment is, carried across scene loads: 0 in the shed, 1 taken, 2 at the
/// vault. manageDoNotDestroyProgress keeps one copy.
/// </summary>
public class doNotDestroyEquipment : MonoBehaviour
{
    [Tooltip("One slot per objectID - the harness is 34")]
    public int[] objectStates = new int[35];

    [Tooltip("Items taken from the shed")]
    public int equipCounter;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
}
