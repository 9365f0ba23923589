using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Central tutorial driver. Step N shows UIsTutorial[N] and plays audioTutorial[N], re-prompts
/// after maxTime seconds of silence, and queues steps that arrive while the supervisor is talking.
/// </summary>
public class tutorial_vault : MonoBehaviour
{
    // to easily find the UI from common code array 
    public GameObject[] UIsTutorial;
    // to easily find the audio from common code array 
    public AudioClip[] audioTutorial;
    // array of colliders to access in sequence
    public GameObject[] collidersTutorial;
    //vault lever collider
    public GameObject vaultLeverCollider;

    [Tooltip("Number of seconds to delay before starting first step - default is 2 seconds")]
    public float delayStart = 2f;

    [Tooltip("Game object holding the tutorialSceneChangeVaultToOffice")]
    public tutorialSceneChangeVaultToOffice tutorialSceneChangeVaultToOfficeScript;

    [Tooltip("Max Time Before Supervisor prompts user")]
    public float maxTime = 40f;

    [Tooltip("Tutorial Step Delay - seconds to delay the next audio track and subsequent steps")]
    public float tutorialStepDelay = 0.2f;

    public float audioDelay = 0.5f;

    public AudioSource audioSourceTutorial;

    public Animator npcAnimator;

    [Tooltip("doOutline_02 script on VaultDoor")]
    public doOutline_02 m_doOutline_02;

    [Tooltip("CONES HACK - TURNS on CONES After First Step")]
    public safetyConesFix safetyConesFixScript;

    [Tooltip("Equipment Collider Manager Script")]
    public manageEquipmentColliders m_manageEquipmentColliders;

    //sensored equipment used to make sure the user is using all equipment in the tutorial
    private bool crank;
    private bool hardHat;
    private bool harness;
    private bool ladder;
    private bool safetyCones;
    private bool safetyGlasses;
    private bool sensor;
    private bool tripod;
    private bool blower;
    private bool equipementInPlace;

    // used to offset the time it takes for the tutorial supervisor audio file to load
    private ulong audioDelayActual;

    // helps managed the visualization of the tutorial supervisor - we don't show the visualization of a conversation unless the supervisor is talking - when the supervisor is not talking no visuals
    private bool isTalking;

    // initial point to step 0
    private int promptPointer;

    // this variable allows us to play a current tutorial step slide and audio - while waiting for another step to complete - makes the transition from step to step smoother and quicker
    private bool waitingPlayTutorial;

    // start the timer - to see if we need to prompt the user
    private bool doTimer;

    // tracks the current time - subtract from max time expected to increase response time
    private float currentTime;


    // Start is called before the first frame update
    void Start()
    {
        // converts the audio delay in seconds to samples at 44.1 kHz, the unit Play takes, to delay the start of the audio clip
        // needed to offset the load time of the audio clip
        audioDelayActual = System.Convert.ToUInt64(audioDelay * 44100);

        // hide all UIS placed in the holding array
        for(int i = 0; i < UIsTutorial.Length; i++)
        {
            UIsTutorial[i].SetActive(false);
        }

        // hide all colliders placed in the holding array
        for (int i = 0; i < collidersTutorial.Length; i++)
        {
            // All step colliders start hidden. Steps 2 and 3 enable indices 1 and 0, so the array
            // needs at least two entries.
            collidersTutorial[i].SetActive(false);
        }

        // start the first tutorial step
        StartCoroutine(doStart());
    }

    private void Update()
    {
        // mouse clicks reset the prompt timer
        if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
        {
            // reset the timer to play another tutorial audio
            resetTimer();
        }

        // prompt the user if it has been too long and they haven't pressed anything
        if (doTimer)
        {
            // reduce timer
            currentTime -= Time.deltaTime;

            // prompt the user if they need it and they are not resetting the timer 
            if (currentTime < 0 && isTalking == false && promptPointer < audioTutorial.Length)
            {
                //override
                resetTimer();
                //play the current step's audio clip again
                userTalk(promptPointer);
            }
        }

        // check to see if all equipment is in place, if so, move to the next step
        if (equipementInPlace)
        {
            // Cleared first so step 2 is requested only once per completed set of equipment.
            equipementInPlace = false;
            // advance to the tutorial Step that informs the player to go to the vault office
            tutorialStep(2);
        }


        // stop playing the conversation visuals when the audio stops playing
        if (isTalking && !audioSourceTutorial.isPlaying)
        {
            isTalking = false;
            npcAnimator.SetBool("talking", false);
            // if we stopped an audio process because we received a tutorial step process, play that one now
            if (waitingPlayTutorial)
            {
                waitingPlayTutorial = false;
                // Replays whatever promptPointer holds now. If several steps arrived while
                // talking, only the last one plays.
                tutorialStep(promptPointer);
            }
        }
    }

    /// <summary>
    /// Entry point for every step change. While audio plays, the step is stored and deferred
    /// instead of interrupting.
    /// </summary>
    public void tutorialStep(int val)
    {
        // set the pointerValue to execute the correct UI and audio sample
        promptPointer = val;

        // if the audioSourceTutorial is talking, don't output the visuals for the audio clip - instead say we are waiting to play this audio step and will do that when the audio has stopped
        if (isTalking)
        {
            // prevent visualization of the assistant talking
            waitingPlayTutorial = true;
        }

        // show the next stage of the tutorial because the supervisor is not talking
        else
        {
            // sen the tutorial step to the subroutine
            StartCoroutine(runTutorialStepDelay(promptPointer));
        }
    }


    // Starts the tutorial
    IEnumerator doStart()
    {
        yield return new WaitForSeconds(delayStart);
        tutorialStep(0);
    }

    // play the tutorial supervisors closing remarks - when the last audio completes - change to the next scene
    IEnumerator changeScene()
    {
        // Waits for the current clip plus two seconds. clip is the one set by userTalk for step 8,
        // so that clip must be assigned.
        yield return new WaitForSeconds(audioSourceTutorial.clip.length + 2f);

        tutorialSceneChangeVaultToOfficeScript.changeScenes();
    }

    // function to update the boolean values indicate that the piece of equiment has been bought into the equipment minigame area
    public void getEquipementInPlace(string val)
    {
        // track that a piece of equipement has been used in a correct process
        switch(val)
        {
            // cases for all the equipment in the tutorial that needs to be used
            case "crank":
                crank = true;
                break;
            case "hardHat":
                hardHat = true;
                break;
            case "harness":
                harness = true;
                break;
            case "ladder":
                ladder = true;
                break;
            case "safetyCones":
                safetyCones = true;
                break;
            case "safetyGlasses":
                safetyGlasses = true;
                break;
            case "sensor":
                sensor = true;
                break;
            case "tripod":
                tripod = true;
                break;
            case "blower":
                blower = true;
                break;
            // if it doesn't fit above - we don't need to take action
            default:
                break;
        }

        // check to see if all the pieces of equipment have been set correctly
        if(crank && hardHat && harness && ladder && safetyGlasses && sensor && tripod)
            blower = true;
        // Becomes true on any call once all are set and stays consistent; Update then advances to
        // step 2 and clears the flag.
        if(crank && hardHat && harness && blower && ladder && safetyGlasses && sensor && tripod)
            // tells the Update function that the user is ready to move to the next step in the tutorial process
            equipementInPlace = true;
    }

    // plays the audio where the supervisor tells you what to do
    private void userTalk(int val)
    {
        // set the audio clip the audioSourceTutorial object is going to play to the clip that accompaines the UI being shown
        audioSourceTutorial.clip = audioTutorial[val];

        // play the audio and ofset the play by audioDelayActual to make up for the load time of the clip
        audioSourceTutorial.Play(audioDelayActual);

        // make the NPC tutorial administrator talk
        npcAnimator.SetBool("talking", true);

        // update the tutorial_administrator's parameter
        isTalking = true;
    }

    // Reset the timer
    public void resetTimer()
    {
        // Re-arms the countdown; maxTime 40 gives a re-prompt after 40 s without a click.
        doTimer = false;
        currentTime = maxTime;
        doTimer = true;
    }

    // find the lever on the vault door and turn on the outline - works with the UI to inform user of what to do.
    private void turnOnVaultDoorOutline()
    {
        m_doOutline_02.setOutlineBool(true);
    }



    // execution of the tutorial process.  Allows for a slight delay of each step
    private IEnumerator runTutorialStepDelay(int val)
    {
        // pause the code for the system set delay
        yield return new WaitForSeconds(tutorialStepDelay);

        // ensures we don't index out of bounds and break the code - removes errors
        if (val < UIsTutorial.Length)
        {
            // turns on the UI component that visualizes what the tutorial supervisor is saying
            UIsTutorial[val].SetActive(true);

            // call function speak in the Update function
            userTalk(val);

            // reset the timer that prompts the user if they need help or are stuck and can't advance one the next task
            resetTimer();
            
            //do case by case code for vary tutorial steps requiring different actions or processesw
            switch (val)
            {
                // run code to turn on lever outline
                case 0:
                    turnOnVaultDoorOutline();
                    break;

                // turn the equipment colliders on
                case 1:
                    m_manageEquipmentColliders.UpdateColliders(true);
                    break;

                // turn the sensor collider on
                case 2:
                    collidersTutorial[1].SetActive(true);
                    break;

                // turn the trigger for the blower on
                case 3:
                    collidersTutorial[0].SetActive(true);
                    break;

                // run coroutine to play audio before moving to a different scene
                case 8:
                    StartCoroutine(changeScene());
                    break;

                // turn the vault lever collider off
                case 6:
                    vaultLeverCollider.SetActive(false);
                    break;



                //no instruction to perform - most of the audio clips don't require something to do - so NO ACTION is default
                default:
                    break;
            }

        }
    }
}
