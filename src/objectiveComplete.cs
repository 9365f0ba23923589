/*
 * Shows the mark while either piece of equipment sits on its target and hides it otherwise;
 * Vector3 equality allows only tiny differences, so a piece must be snapped onto its target.
 */
using UnityEngine;

public class objectiveComplete : MonoBehaviour
{
    public GameObject equipment1;
    public GameObject equipment2;
    public GameObject target1;
    public GameObject target2;
    public GameObject mark;

    // Update is called once per frame
    void Update()
    {
        if (equipment1.transform.position == target1.transform.position || equipment2.transform.position == target2.transform.position)
        {
            mark.SetActive(true);
        } else
        {
            mark.SetActive(false);
        }
    }
}
