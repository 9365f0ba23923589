using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Closes one tutorial UI, either when audio finishes or on the chosen controller input, then
/// optionally advances the tutorial.
/// </summary>
public class tutorialClearUI_00 : MonoBehaviour
{
    [Tooltip("The number of the next action in the tutorial - this is the pointer value to the array of UI canvas and audio clips in the tutorial_00 script")]
    public int nextStep;

    // Declare the main tutorial script
    private tutorial_00 m_tutorial_00;

    // Logic Assignments
    private bool runDeactivation;
    private int backbuttonClickCount;

    [Tooltip("Which Controller Input to listen for.")]
    public inputVal m_inputVal;
    public enum inputVal: int {TouchPad, Trigger, BackButton, Empty};
    /// <summary>
    /// Holds the last input seen; it is never cleared, so one earlier press of the right button
    /// still counts later.
    /// </summary>
    private inputVal m_inputPressed = inputVal.Empty;

    [Tooltip("The name of the game object holding the tutorial_00 script")]
    public string ScriptsObject = "Scripts";

    // Classes that handle the onAudioFinish option - checked in the editor the component finishes by audio track completion NOT controller input
    [Tooltip("Set value to TRUE (checked) if this script disables the UI component once the audio playback stops")]
    public bool useAudioToDisable;
    [Tooltip("Set value to FALSE (unchecked) if this script only turns itself off and does NOT trigger the next UI part of the tutorial")]
    public bool doNextStep = true;

    // Start is called before the first frame update
    void Start()
    {

        // assign the tutorial_00 script
        m_tutorial_00 = GameObject.Find(ScriptsObject).GetComponent<tutorial_00>();
        if (doNextStep == false)
        {
            // -1 marks no next step; tutorialStep is only called when doNextStep is true.
            nextStep = -1;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (useAudioToDisable == true)
        {
            // No Controller Input - just wait until the audio is complete
            if(m_tutorial_00.isTalking == false)
            {
                runDeactivation = true;
            }
        } else
        { // Controller Input
            // Check for Input Type and change the target value accordingly
            if (OVRInput.GetDown(OVRInput.Button.PrimaryTouchpad, OVRInput.Controller.Active))
            {
                m_inputPressed = inputVal.TouchPad;
            }
            if (OVRInput.GetDown(OVRInput.Button.Back, OVRInput.Controller.Active))
            {
                m_inputPressed = inputVal.BackButton;
            }
            // Checked last, so a trigger pressed on the same frame as another button wins.
            if (OVRInput.GetDown(OVRInput.Button.PrimaryIndexTrigger, OVRInput.Controller.Active))
            {
                m_inputPressed = inputVal.Trigger;
            }

            // Make the comparison
            if (m_inputVal == m_inputPressed)
            {
                // This is the trigger set value
                runDeactivation = true;
            }
        }

        // Deactivating the object stops Update, so tutorialStep is called only once.
        if (runDeactivation == true)
        {
            // Move the next item if checked
            if(doNextStep == true)
            {
                m_tutorial_00.tutorialStep(nextStep);
            }

            // turn off the object
            transform.gameObject.SetActive(false);
        }
    }
}
