/*
 * Shows the recap panel when the player interacts while makeActive has armed it: it hides the logo
 * panel, turns the exit door yellow, enables the door outline and advances tutorial_DebriefScript
 * to nextStep.
 */
using UnityEngine;

public class getRecap : MonoBehaviour
{
    [Tooltip("Next tutorial Step")]
    public int nextStep = 3;
    public bool isActive;

    public GameObject logoPanel;

    public GameObject recapPanel;

    //Exit Door Objects
    public Renderer exitDoorRenderer;
    public Texture2D exitDoorColorYellow;
    public Outline m_outline;

    public tutorial_Debrief tutorial_DebriefScript;

    // Start is called before the first frame update
    void Start()
    {
        // The outline starts off so the door is highlighted only after the recap opens.
        m_outline.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (isActive)
        {
            if (Input.GetKeyUp(KeyCode.R) || Input.GetKeyUp(KeyCode.JoystickButton1) || Input.GetMouseButtonDown(0))
            {
                logoPanel.SetActive(false);
                recapPanel.SetActive(true);

                exitDoorRenderer.material.mainTexture = exitDoorColorYellow;

                m_outline.enabled = true;

                // Runs on every qualifying press while active, so the step call can repeat.
                tutorial_DebriefScript.tutorialStep(nextStep);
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
}
