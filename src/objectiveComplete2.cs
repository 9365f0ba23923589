/*
 * Copies the safety object's own active flag onto the mark every frame; activeSelf ignores whether
 * its parents are active.
 */
using UnityEngine;

public class objectiveComplete2 : MonoBehaviour
{
    public GameObject safetypersonnelcalled;
    public GameObject mark;

    // Update is called once per frame
    void Update()
    {
        if (safetypersonnelcalled.activeSelf)
        {
            mark.SetActive(true);
        } else
        {
            mark.SetActive(false);
        }
    }
}
