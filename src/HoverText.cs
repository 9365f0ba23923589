using UnityEngine;

/// <summary>
/// Visibility is reapplied every frame, so the textbox always follows the latest makeActive or
/// makeInactive call.
/// </summary>
public class HoverText : MonoBehaviour
{
    private bool isActive;

    public GameObject textbox;

    // Start is called before the first frame update
    void Start()
    {
        textbox.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        textbox.SetActive(isActive);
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
