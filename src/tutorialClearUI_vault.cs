using UnityEngine;

/// <summary>
/// Tutorial panel that hides itself on a chosen controller button, or when supervisor audio stops,
/// optionally advancing to nextStep.
/// </summary>
public class tutorialClearUI_vault : MonoBehaviour
{

    [Tooltip("Which Controller Input to listen for.")]
    public inputVal m_inputVal;

    /// <summary>
    /// Looked up by name at Start; an object with this exact name carrying tutorial_vault must
    /// exist, or Start throws.
    /// </summary>
    [Tooltip("The name of the game object holding the tutorial_00 script")]
    public string ScriptsObject = "Scripts";

    [Tooltip("The number of the next action in the tutorial - this is the pointer value to the array of UI canvas and audio clips in the tutorial_00 script")]
    public int nextStep;

    [Tooltip("Set value to FALSE (unchecked) if this script only turns itself off and does NOT trigger the next UI part of the tutorial")]
    public bool doNextStep = true;


    [Tooltip("Set value to TRUE (checked) if this script disables the UI component once the audio playback stops")]
    public bool useAudioToDisable;


    // used to easily locate the tutorial script to run the routine in it in order to advance the UI for the next step in the tutorial
    private tutorial_vault m_tutorial_vault;

    // determines when to de-active the UI
    private bool runDeactivation;

    // tracks the variable that can be used to store peoples input - default this to no press
    private inputVal m_inputPressed = inputVal.Empty;



    // the controller inputs that can dismiss the UI
    public enum inputVal
    {
        TouchPad,
        Trigger,
        BackButton,
        Empty
    }



    // tracks the number of times that we've clicked the back button
    private int backbuttonClickCount;

    // Start is called before the first frame update
    void Start()
    {
        // locate the tutorial_00 script which has the routines to advance the UI to the next step
        m_tutorial_vault = GameObject.Find(ScriptsObject).GetComponent<tutorial_vault>();

        // sanity check - prevent hard to diagnos problems in the canvase
        if (!doNextStep) nextStep = -1;

    }

    // Update is called once per frame
    void Update()
    {
        if (useAudioToDisable)
        {
            // Ends as soon as the shared audio source is silent, including before this panel's own
            // clip has started.
            if (!m_tutorial_vault.audioSourceTutorial.isPlaying)
            {
                runDeactivation = true;
            }
        }

        // else process the button presses to disable the UI 
        else
        {
            // check for touchpad button press
            if(OVRInput.GetDown(OVRInput.Button.PrimaryTouchpad))
            {
                m_inputPressed = inputVal.TouchPad;
            }

            // check for the back button press
            if(OVRInput.GetDown(OVRInput.Button.Back))
            {
                // Presses in one frame are checked in order, so a trigger press overrides touchpad
                // and back.
                m_inputPressed = inputVal.BackButton;
            }

            // check for the primary index trigger press
            if(OVRInput.GetDown(OVRInput.Button.PrimaryIndexTrigger))
            {
                m_inputPressed = inputVal.Trigger;
            }


            //check to see if the correct button has been pressed
            if (m_inputVal == m_inputPressed)
                {
                    // turn off the UI
                    runDeactivation = true;
                    
                }


        }

        // deactivate UI - disabling count shouldn't have an issue because we should only run this once
        if (runDeactivation)
        {
            // This runs in the same frame as the decision; deactivating the object stops Update,
            // so the step is sent once per enable.
            if (doNextStep)
            {
                //do tutorial process
                m_tutorial_vault.tutorialStep(nextStep);
            }
            //turn off the UI
            gameObject.SetActive(false);
            
           
        }

    }
}
