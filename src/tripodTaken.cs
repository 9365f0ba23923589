using UnityEngine;

public class tripodTaken : MonoBehaviour
{
    public GameObject tripod;
    public GameObject crank1;
    public GameObject crank2;
    public GameObject tripodtarget;
    public GameObject crank1target;
    public GameObject crank2target;
    public GameObject mark;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (tripod.transform.position == tripodtarget.transform.position)
        {
            // Requires the tripod at its target and at least one of the two cranks at its target,
            // compared by exact position.
            if(crank1.transform.position == crank1target.transform.position || crank2.transform.position == crank2target.transform.position)
            {
                mark.SetActive(true);
            }
        }
    }
}
