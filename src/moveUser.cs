using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Trigger zone that fades the view to black, teleports the player to target, fades back and
/// advances the tutorial.
/// </summary>
public class moveUser : MonoBehaviour
{
    [Tooltip("target to move user to")]
    public Transform target;

    [Tooltip("player to move")]
    public Transform playerCam;

    // the camera player fade black panel
    public GameObject blackUI;
    public Image blackPanel;

    [Tooltip("Game object with enter vault trigger")]
    public GameObject enterExitVaultTrigger;

    [Tooltip("Point to object holding tutorial_vault")]
    public tutorial_vault tutorial_Vault;

    [Tooltip("tutorial Step")]
    public int tutorialStep = 4;

    [Tooltip("doOutline_02 script on Lever")]
    public doOutline_02 m_doOutline_02;


    /// <summary>
    /// Drives the fade direction in Update. CrossFadeAlpha is reissued every frame while blackUI is
    /// active, aiming at alpha 1 or 0.
    /// </summary>
    private bool doFade;

    private void Start()
    {
        blackUI.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (blackUI.activeInHierarchy)
        {
            // if we are to make the canvas go from clear to black (make the user black out)
            if (doFade)
            {
                // One-second fade requested each frame with ignoreTimeScale false, so the fade
                // stalls if timeScale is 0.
                blackPanel.CrossFadeAlpha(1f, 1f, false);
            }
            // if we are to make the canvas go from black to invisible (make the user see again)
            if (!doFade)
            {
                blackPanel.CrossFadeAlpha(0f, 1f, false);
            }
        }

    }

    // on ray over trigger volume
    private void OnTriggerEnter()
    {
        // start the fading process
        StartCoroutine(fading());
    }

    // fade black panel in, move the player, then fade it out
    IEnumerator fading()
    {
        // make the black panel visible
        blackUI.SetActive(true);

        // set bool to set make the black panel visible
        doFade = true;

        // wait while the panel fades in
        yield return new WaitForSeconds(0.45f);

        //move the player over the transport bridge
        playerCam.position = target.position;
        playerCam.rotation = target.rotation;

        // wait before fading out
        yield return new WaitForSeconds(0.5f);

        // set bool to make black panel invisible
        doFade = false;

        // wait while the panel fades out
        yield return new WaitForSeconds(0.5f);
        // hide black panel
        blackUI.SetActive(false);

        //stop Type collider on EnterExitVault object
        enterExitVaultTrigger.SetActive(false);

        // Advances only after the fade finishes, so the next prompt starts once the view is clear.
        tutorial_Vault.tutorialStep(tutorialStep);
    }


    // turns on the outline in the tutorial vault - in case the user misses the transition zone for the lever - important for the Invert on the Lever
    private void turnOnLeverOutline()
    {
        m_doOutline_02.setOutlineBool(true);
    }
}
