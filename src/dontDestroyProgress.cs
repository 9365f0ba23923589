/*
 * Holds the trainee's progress flags and the sensor game's attempt count on an object that Awake
 * keeps across scene loads, so later scenes can read what earlier ones set.
 */
using UnityEngine;

/// <summary>
/// The trainee's progress, carried across scene loads. ManageDontDestroyEquipment keeps one copy.
/// </summary>
public class dontDestroyProgress : MonoBehaviour
{
    [Tooltip("Set by the lever from the gear placed at the vault")]
    public bool helmetWorn;
    public bool glassesWorn;
    public bool firstAidTaken;
    public bool ladderUsed;
    public bool airUsed;
    public bool safetyEqp;
    public bool xtraEquipment;

    [Tooltip("Set by the foreman's equipment check")]
    public bool reqEquipTaken;
    public bool harnessChecked;
    public bool emsCalled;
    public bool emsFinish;

    [Tooltip("Set by the sensor game")]
    public bool atmosCheck;
    public int atmosCheckAttempts;

    void Awake()
    {
        // DontDestroyOnLoad works only on root objects, so this component must sit on a root.
        DontDestroyOnLoad(gameObject);
    }
}
