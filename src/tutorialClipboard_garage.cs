/*
 * Toggles a clipboard UI with X, joystick button 0 or right-click while clipboardInInventory is
 * set, and finds tutorial_garage by object name.
 */
using UnityEngine;

public class tutorialClipboard_garage : MonoBehaviour
{
    [Tooltip("The name of the game object holding the tutorial_00 script")]
    public string ScriptsObject = "Scripts";

    [Tooltip("The number of the next action in the tutorial - this is the pointer value to the array of UI canvas and audio clips in the tutorial_00 script")]
    public int nextStep;

    [Tooltip("UI Clipboard to display")]
    public GameObject UIClipboard;

    [Tooltip("DO NOT MODIFY")]
    public bool clipboardInInventory;

    private int backbuttonClickCount;
    private tutorial_garage m_tutorial_garage;

    private bool showClipboard;
    private bool runOnce;

    // Start is called before the first frame update
    void Start()
    {
        // Set in Start, so the clipboard can be opened from the first frame unless another script
        // clears it.
        clipboardInInventory = true;

        m_tutorial_garage = GameObject.Find(ScriptsObject).GetComponent<tutorial_garage>();
    }

    // Update is called once per frame
    void Update()
    {
        //Switches to check keypress first then controller - feel free to change these values.
        if (Input.GetKeyUp(KeyCode.X) || Input.GetKeyUp(KeyCode.JoystickButton0) || Input.GetMouseButtonDown(1))
        {
          if (clipboardInInventory)
          {
            manageClipboard();
          }
        }
    }

    void manageClipboard()
    {
        // Trace: the first press makes the count 1 and shows the clipboard. The second makes it 2,
        // hides the clipboard and resets the count to 0. The third shows it again.
        backbuttonClickCount += 1;
        
        // Guards against a count above 2; case 2 already resets it, so presses simply alternate
        // between show and hide.
        if (backbuttonClickCount > 2)
        {
            backbuttonClickCount = 0;
        }

        switch (backbuttonClickCount)
        {
            case 0:
                UIClipboard.SetActive(false);
                break;

            case 1:
                UIClipboard.SetActive(true);
                break;

            case(2):
                UIClipboard.SetActive(false);

                backbuttonClickCount = 0;
                break;

            default:
                break;
        }
    }
}
