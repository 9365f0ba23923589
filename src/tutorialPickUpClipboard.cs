using UnityEngine;

/// <summary>
/// While the clipboard is looked at, the trigger takes it and advances the intro tutorial.
/// </summary>
public class tutorialPickUpClipboard : MonoBehaviour
{
    [Tooltip("The number of the next action in the tutorial - this is the pointer value to the array of UI canvas and audio clips in the tutorial_00 script")]
    public int nextStep;

    [Tooltip("The name of the game object holding the tutorial_00 script")]
    public string ScriptsObject = "Scripts";

    private tutorial_00 m_tutorial_00;
    private bool lookingAT;

    void Start()
    {
        m_tutorial_00 = GameObject.Find(ScriptsObject).GetComponent<tutorial_00>();
    }

    void Update()
    {
        if (lookingAT && OVRInput.GetDown(OVRInput.Button.PrimaryIndexTrigger, OVRInput.Controller.Active))
        {
            m_tutorial_00.tutorialStep(nextStep);

            // the clipboard is now carried
            gameObject.SetActive(false);
        }
    }

    // called by emitRayClipboard as the gaze enters and leaves
    public void isLooking(bool val)
    {
        lookingAT = val;
    }
}
