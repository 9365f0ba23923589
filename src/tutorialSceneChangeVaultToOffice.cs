using UnityEngine;

/// <summary>
/// Relay that starts the move to the office recap scene through SceneSwitcher.
/// </summary>
public class tutorialSceneChangeVaultToOffice : MonoBehaviour
{
    // the number of the scene found in the build settings under file - switch scene
    public int goToScene = 3;

    // variable that holds the scene switcher object in the scene hierarchy - this is the game object that holds the script named SceneSwitcher
    public SceneSwitcher m_SceneSwitcher;

    //method called from another scene to change scenes when certain conditions are met
    public void changeScenes()
    {
        // goToScene is not passed; the destination is chosen inside GotoOfficeRecapScene.
        m_SceneSwitcher.GotoOfficeRecapScene();
    }
}
