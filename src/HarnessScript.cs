using UnityEngine;

/// <summary>
/// While active, a press swaps the broken harness for the good one. The swap is one-way.
/// </summary>
public class HarnessScript : MonoBehaviour
{
    public GameObject broken;
    public GameObject good;
    public bool isActive;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (isActive)
        {
            if (Input.GetKeyUp(KeyCode.E) || Input.GetKeyUp(KeyCode.JoystickButton1) || Input.GetMouseButtonDown(0))
            {
                good.SetActive(true);
                broken.SetActive(false);
            }
        }
    }

    public void doActive()
    {
        isActive= true;
    }

    public void doInactive()
    {
        isActive= false;
    }
}
