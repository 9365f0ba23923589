/*
 * Lets the player take the harness while armed: on interaction it shows the harness with its model
 * and instruction text, hides the box text and records the result in the shared equipment state.
 */
using UnityEngine;

public class loadHarness : MonoBehaviour
{
    public GameObject harness;
    public GameObject harnessModel;
    public GameObject HarnessCanvasText;
    public GameObject HarnessBoxCanvasText;
    public bool isActive;
	
	private doNotDestroyEquipment doNotDestroyEquipmentScript;

    // Start is called before the first frame update
    void Start()
    {
		doNotDestroyEquipmentScript = FindObjectOfType<doNotDestroyEquipment>();
    }

    // Update is called once per frame
    void Update()
    {
        if (isActive)
        {
            if (Input.GetKeyUp(KeyCode.E) || Input.GetKeyUp(KeyCode.JoystickButton1) || Input.GetMouseButtonDown(0))
            {
                harness.SetActive(true);
                harnessModel.SetActive(true);
                HarnessCanvasText.SetActive(true);
                HarnessBoxCanvasText.SetActive(false);
				
				// Slot 34 is written directly and equipCounter is left unchanged; the write
				// repeats on every qualifying press.
				doNotDestroyEquipmentScript.objectStates[34] = 1;
            }
        }
    }

    public void doActive()
    {
        isActive = true;
    }

    public void doInactive()
    {
        isActive = false;
    }
}
