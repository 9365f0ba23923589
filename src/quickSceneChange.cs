using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the scene at index goToScene when the trigger is pressed while active.
/// </summary>
public class quickSceneChange : MonoBehaviour
{
    //index of the scene to load - set this in the Unity Editor
    public int goToScene = 1;
    private bool isActive;

    // Update is called once per frame
    void Update()
    {
        if (isActive)
        {
            // Check for a trigger press to change scenes
            if (OVRInput.GetDown(OVRInput.Button.PrimaryIndexTrigger, OVRInput.Controller.Active))
            {
                SceneManager.LoadScene(goToScene);
            }
        }
    }
    public void makeActive()
    {
        isActive = true;
    }
    public void makeInActive()
    {
        isActive = false;
    }
}
