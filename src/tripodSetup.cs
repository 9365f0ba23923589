using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class tripodSetup : MonoBehaviour
{


    public bool isActive;
    public GameObject tripodInPlace;

    // Start is called before the first frame update
    void Start()
    {
        tripodInPlace.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

        if (isActive)
        {


            // Any of keyboard E, joystick button 1 or the Oculus primary index trigger places the
            // tripod, but only while active.
            if (Input.GetKeyUp(KeyCode.E) || Input.GetKeyUp(KeyCode.JoystickButton1) || OVRInput.GetDown(OVRInput.Button.PrimaryIndexTrigger))
            {
                tripodInPlace.SetActive(true);

            }

        }
    }

    public void doActive()
    {
        // Toggles, so each call flips the state; paired calls from gaze enter and exit keep it
        // consistent.
        isActive = !isActive;
    }
}
