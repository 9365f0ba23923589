using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// Drives the supervisor's spoken prompts. Each step index selects both the UI panel and the audio
/// clip, so UIsTutorial and audioTutorial must line up by index. If the trainee stays idle for
/// maxTime seconds, the current step's prompt is repeated.
/// </summary>
public class tutorial_garage : MonoBehaviour
{
    [Header("Do Not Change Any Values Below This Note")]
    public bool isTalking;

    public GameObject[] UIsTutorial;
    public AudioClip[] audioTutorial;
    public GameObject[] collidersTutorial;

    [Tooltip("Number of seconds to delay before starting first step - default is 2 seconds")]
    public float delayStart = 2f;

    //Exit Door Objects
    [Tooltip("Select the door to turn yellow for exiting")]
    public Renderer exitDoorRenderer;
    [Tooltip("Select the yellow textture to add to the door")]
    public Texture2D exitDoorColorYellow;
    public Outline m_outline;

    public AudioSource audioSourceTutorial;
    public GameObject emptyToUnlock;

    [Tooltip("Max Time Before Supervisor prompts user")]
    public float maxTime = 40.0f; //Seconds
    public Animator npcAnimator;

    private int promptPointer;

    public float audioDelay = .5f;
    private ulong audioDelayActual;

    private bool doTimer;
    private float currentTime;

    void Start()
    {
        // AudioSource.Play(ulong) reads the delay in samples, so the seconds are converted at
        // 44.1 kHz.
        audioDelayActual = Convert.ToUInt64(audioDelay * 44100);
        
        // Every panel and collider starts hidden. Each one appears only when tutorialStep reaches
        // it.
        for (int i = 0; i < UIsTutorial.Length; i++)
        {
            UIsTutorial[i].SetActive(false);
        }

        for (int i = 0; i < collidersTutorial.Length; i++)
        {
            collidersTutorial[i].SetActive(false);
        }

        m_outline.enabled = false;

        resetTimer();

        StartCoroutine(doStart());
    }

    void Update()
    {
        // Any mouse click counts as activity and pushes back the repeat prompt.
        if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
        {
            resetTimer();
        }

        if (doTimer)
        {
            currentTime -= Time.deltaTime;

            // The prompt is never repeated while the supervisor is still speaking. The timer is
            // reset first so the repeat is not retriggered on the next frame.
            if(currentTime < 0.0f && !isTalking && promptPointer < audioTutorial.Length)
            {
                resetTimer();

                userTalk(promptPointer);
            }
        }

        // When the clip ends, the talking animation stops and the idle countdown may fire again.
        if(isTalking && !audioSourceTutorial.isPlaying)
        {
            isTalking = false;

            npcAnimator.SetBool("talking",false);
        }
    }

    /// <summary>
    /// Steps at or past UIsTutorial.Length do nothing, but promptPointer is still updated. The idle
    /// repeat skips a promptPointer that has no clip in audioTutorial.
    /// </summary>
    public void tutorialStep(int val)
    {
        promptPointer = val;

        if (val < UIsTutorial.Length)
        {
            UIsTutorial[val].SetActive(true);

            userTalk(val);

            resetTimer();

            switch (val)
            {
                // Step 2 relies on emptyToUnlock being active. The movable equipment scripts poll
                // it to allow pickup.
                case 2:
                    //when asking user to activate the button and unlock the car doors
                    emptyToUnlock.SetActive(true);
                    break;

                // Step 3 needs at least one entry in collidersTutorial.
                case 3:
                    //turn on platform to exit
                    collidersTutorial[0].SetActive(true);

                    exitDoorRenderer.material.mainTexture = exitDoorColorYellow;

                    m_outline.enabled = true;
                    break;

                default:
                    break;
            }
        }
    }

    //Just to delay a little for the tutorial system to start
    IEnumerator doStart()
    {
        yield return new WaitForSeconds(delayStart);
        tutorialStep(0);
    }

    //Plays the prompt for the given step and starts the talking animation
    void userTalk(int val)
    {
        audioSourceTutorial.clip = audioTutorial[val];
        audioSourceTutorial.Play(audioDelayActual);

        npcAnimator.SetBool("talking", true);

        isTalking = true;
    }

    //Restarts the countdown before the prompt is repeated
    public void resetTimer()
    {
        doTimer = false;
        currentTime = maxTime;
        doTimer = true;
    }
}
