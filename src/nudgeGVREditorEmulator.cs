using UnityEngine;

/// <summary>
/// Toggles the emulator on, off and on again so it re-initialises its position.
/// </summary>
public class nudgeGVREditorEmulator : MonoBehaviour
{
    [Tooltip("The GvrEditorEmulator object - set it here when it starts inactive, since Find only sees active objects")]
    public GameObject GVREmulator;

    // Start is called before the first frame update
    void Start()
    {
        // This script exists to nudge the GVR Editor Emulator where there is no Cursor showing.  This is a bug in the VR library that needs to be corrected.
        // Turning the inactive component on and then off and then on again forces the Emulator to set its position properly
        if (GVREmulator == null) GVREmulator = GameObject.Find("GvrEditorEmulator");
        doNudge();
    }

    // Update is called once per frame
    void Update()
    {
        // Force the nudge of the emulator with the F11 key
        if (Input.GetKeyUp(KeyCode.F11))
        {
            doNudge();
        }
    }

    /// <summary>
    /// The toggles must happen in this order and end active.
    /// </summary>
    private void doNudge()
    {
        GVREmulator.SetActive(true);
        GVREmulator.SetActive(false);
        GVREmulator.SetActive(true);
    }
}
