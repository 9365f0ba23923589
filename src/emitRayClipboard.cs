/*
 * Each frame, casts a ray up to 100 units along the camera's forward through the chosen layers,
 * and while it hits, shows the hover text and tells the clipboard tutorial the player is looking.
 */
using UnityEngine;

public class emitRayClipboard : MonoBehaviour
{
    public GameObject cam;
    public LayerMask m_layerMask;
    public HoverText m_HoverText;
    public tutorialPickUpClipboard m_tutorialPickUpClipboard;
    public int NextScene;
    private bool lookingAT;
    private bool hasRun;

    // Update is called once per frame
    void Update()
    {
        RaycastHit hit;

        if (Physics.Raycast(new Ray(cam.transform.position, cam.transform.forward), out hit, 100.0f, m_layerMask))
        {
            lookingAT = true;
        } else
        {
            lookingAT = false;
        }

        // Determine when we start looking and when we stop looking
        if (lookingAT == true)
        {
            hasRun = true;
            m_HoverText.makeActive();
            m_tutorialPickUpClipboard.isLooking(true);
        }
        // hasRun makes the hide-and-notify step run only on the first frame the ray misses after a
        // hit, not on every idle frame.
        if (lookingAT == false && hasRun == true)
        {
            hasRun = false;
            m_HoverText.makeInactive();
            m_tutorialPickUpClipboard.isLooking(false);
        }
    }
}
