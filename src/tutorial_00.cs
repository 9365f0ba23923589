using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs the supervisor tutorial: shows a UI and plays a clip per step, unlocks colliders on some
/// steps, and repeats the prompt when the trainee sits idle.
/// </summary>
public class tutorial_00 : MonoBehaviour
{
    [Tooltip("Number of seconds to delay before starting first step - default is 2 seconds")]
    public float delayStart = 2.0f;
    
    // UIs and audios to prompt the user with the tutorial
    public GameObject[] UIsTutorial;
    public AudioClip[] audioTutorial;
    /// <summary>
    /// In seconds; converted to samples at 44.1 kHz for Play.
    /// </summary>
    public float audioDelay = 0.5f;

    // Colliders that are triggered by the UI steps - turns on so the user can make the proper audio sequence
    public GameObject[] collidersTutorial;

    // Audio Source to play the clips
    public AudioSource audioSourceTutorial;

    // The Array to unlock and highlight
    public GameObject emptyToUnlock;

    // Tutorial Step Control
    [Header("Do Not Change Any Values Below This Note")]
    public bool isTalking;
    private int promptPointer;
    /// <summary>
    /// Passed to AudioSource.Play, whose ulong delay is counted in samples, not seconds.
    /// </summary>
    private UInt64 audioDelayActual;

    [Tooltip("Max Time Before Supervisor prompts user")]
    public float maxTime = 40.0f;

    // Timer Logic
    private bool doTimer;
    private float currentTime;

    [Tooltip("Tutorial Step Delay - seconds to delay the next audio track and subsequent steps")]
    public float tutorialStepDelay = 0.2f;

    // Animator object to animate character.
    public Animator npcAnimator;

    // The game objects to outline for the tutorial steps
    [Tooltip("outline scripts attached to key objects")]
    public Outline[] m_outline;

    // Start is called before the first frame update
    void Start()
    {
        // Convert to samples at 44.1 kHz to pass into play
        audioDelayActual = System.Convert.ToUInt64(audioDelay * 44100);

        // Turn off all the canvases and colliders
        for (int i = 0; i < UIsTutorial.Length; i++)
        {
            UIsTutorial[i].SetActive(false);
        }
        for (int i = 0; i < collidersTutorial.Length; i++)
        {
            collidersTutorial[i].SetActive(false);
        }
        for (int i = 0; i < m_outline.Length; i++)
        {
            m_outline[i].enabled = false;
        }
        // Set the max time in the current time marker
        currentTime = maxTime;

        // Start the Tutorial
        StartCoroutine(doStart());
    }

    // Update is called once per frame
    void Update()
    {
        // Reset the timer if the user does any movement input except for the thumbstick
        if (OVRInput.GetDown(OVRInput.Button.PrimaryIndexTrigger, OVRInput.Controller.Active) || OVRInput.GetDown(OVRInput.Button.Back, OVRInput.Controller.Active))
        {
            resetTimer();
        }

        // Count down the counter only while the timer is running
        if(doTimer == true)
        {
            // Count down
            currentTime -= UnityEngine.Time.deltaTime;

            // Check the time
            if(currentTime < 0.0f && isTalking == false && promptPointer < audioTutorial.Length)
            {
                // Reset the timer since we are about to run the prompt
                resetTimer();

                // Run the prompt and do no return to the timer
                userTalk(promptPointer);
            }
        }
        // Do the NPC Talking Animations
        if (isTalking == true)
        {
            // The talking animation ends only once the audio source stops playing.
            if(audioSourceTutorial.isPlaying == false)
            {
                isTalking = false;
                npcAnimator.SetBool("talking", false);
            }
        }
    }

    /// <summary>
    /// Any step value may be passed; values at or past UIsTutorial.Length only set promptPointer
    /// and do nothing else.
    /// </summary>
    public void tutorialStep(int val)
    {
        // Pass the value into a global variable so the coroutine doTutorialStepDelay does not cause weird logic without the return value
        promptPointer = val;

        // Do the Step in the coroutine
        StartCoroutine(doTutorialStepDelay(val));
    }

    private IEnumerator doStart()
    {
        // Wait for the intro to post run
        yield return new UnityEngine.WaitForSeconds(delayStart);
        tutorialStep(0);
    }

    private void userTalk(int val)
    {
        // Assign the clip
        audioSourceTutorial.clip = audioTutorial[val];

        //Play the Tutorial Clip after the delay
        audioSourceTutorial.Play(audioDelayActual);
        npcAnimator.SetBool("talking", true); //change the Animator's parameter named "talking" to true hence the transition to talking animation will get triggered
        isTalking = true;
    }

    /// <summary>
    /// Also starts the timer, so calling it before the first step begins idle prompting.
    /// </summary>
    public void resetTimer()
    {
        // Call this from the tutorialStepClear or the CompleteAction Script when everything is proper
        doTimer = false;

        // Reset the timer
        currentTime = maxTime;

        // Start the timer again
        doTimer = true;
    }

    private IEnumerator doTutorialStepDelay(int val)
    {
        // Wait for the intro to post run
        yield return new UnityEngine.WaitForSeconds(tutorialStepDelay);

        // Set the UI to match the step
        if (val < UIsTutorial.Length)
        {
           UIsTutorial[val].SetActive(true);

            // Assign the clip
            userTalk(val);

            // Enter a switch/case to handle the collider barriers
            switch (val)
            {
                case 3:
                    // activate colliders
                    collidersTutorial[0].SetActive(true);

                    break;
                case 5:
                    // activate colliders
                    collidersTutorial[1].SetActive(true);

                    // Outline the Clipboard
                    m_outline[0].enabled = true;

                    break;
                case 6:
                    // activate colliders
                    collidersTutorial[2].SetActive(true);

                    break;
                case 9:
                    // activate colliders
                    collidersTutorial[3].SetActive(true);
                    emptyToUnlock.SetActive(true);

                    break;
                default:
                    break;
            }

            // Restart the timer for this step
            resetTimer();
        }
    }
}
