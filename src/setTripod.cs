using UnityEngine;


public class setTripod : MonoBehaviour
{
    public GameObject tripodSet;
    public GameObject tripodTarget;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Exact position equality, so this only fires once the tripod is snapped onto its target.
        if(this.transform.position == tripodTarget.transform.position)
        {
            tripodSet.SetActive(true);
        }
    }
}
