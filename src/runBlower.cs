using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Blower control: one click plays the sound, disables its own trigger and, after delay seconds,
/// advances the tutorial once.
/// </summary>
public class runBlower : MonoBehaviour
{
    // Next step in tutorial process
    public int tutorialStep = 3;

    // the blower audio object
    public AudioSource blowerAudio;
    // box collider for the blower - used to turn itself off after the first click
    public BoxCollider blowerTrigger;

    // the tutorial_Vault script hosted in the Scripts object in hte scene
    public tutorial_vault m_tutorial_vault;

    // this varialbe is set to Active when the player pointer is over the object - hence allowing it to be usable
    private bool isActive;

    // delay time before running process
    public float delay = 3f;
    private bool runOnce;


    // Update is called once per frame
    void Update()
    {
        // check to see if the object should be active and accept input
        if (isActive)
        {
            // Mouse button 0 here replaces the OVR trigger used by moveObjects_sensor.
            if (Input.GetKeyUp(KeyCode.E) || Input.GetKeyUp(KeyCode.JoystickButton1) || Input.GetMouseButtonDown(0))
            {
                // produce the sound of the blower turning on
                blowerAudio.Play();

                //turn off the collier - if there is no surface the user can not point at the trigger again
                blowerTrigger.enabled = false;

                // stop multiple instances of the coroutine from running
                if (!runOnce)
                {
                    // Set before starting the coroutine so no second coroutine is queued during
                    // the delay.
                    runOnce = true;
                    // update the blower tutorial step
                    StartCoroutine(runtutorialSetup());
                }
            }
        }
    }

    public void makeActive()
    {
        isActive = true;
    }

    public void makeInactive()
    {
        isActive = false;
    }

    private IEnumerator runtutorialSetup()
    {
        // With delay 3 the step change comes three seconds after the click, giving the blower
        // sound time to play.
        yield return new WaitForSeconds(delay);

        // update the blower tutorial step
        m_tutorial_vault.tutorialStep(tutorialStep);
    }

    
}
