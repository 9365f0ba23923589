using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads scenes by their build index.
/// </summary>
public class SceneSwitcher : MonoBehaviour
{
    public void gotoNextScene(int val)
    {
        SceneManager.LoadScene(val);
    }

    // the office recap scene is build index 3
    public void GotoOfficeRecapScene()
    {
        SceneManager.LoadScene(3);
    }
}
