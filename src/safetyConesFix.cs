using UnityEngine;

/// <summary>
/// Forces every cone active at start and on request, and refreshes outlines on the listed
/// doOutline_02 objects.
/// </summary>
public class safetyConesFix : MonoBehaviour
{
    //array of safetyCones
    public GameObject[] safetyCones;

    // array of doOutline script components in the scene - one should be the vault door handle
    public doOutline_02[] m_doOutline_02;

    // Start is called before the first frame update
    void Start()
    {
        // turn on all cones
        for(int i = 0; i < safetyCones.Length; i++)
        {
            //if the cone is not active, make it active
            if (!safetyCones[i].activeInHierarchy)
            {
                //make the cone active
                safetyCones[i].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Re-enables any cones hidden since Start, then refreshes every listed outline. Each array
    /// entry must be assigned, or this throws.
    /// </summary>
    public void UpdateCones()
    {
        // turn on all cones
        for(int i = 0; i < safetyCones.Length; i++)
        {
            //if the cone is not active, make it active
            if (!safetyCones[i].activeInHierarchy)
            {
                //make the cone active
                safetyCones[i].SetActive(true);
            }
        }

        // go through the doOutline_02 array updating each object in the scene using the doOutline_02 script component
        for(int i = 0; i < m_doOutline_02.Length; i++)
        {
            m_doOutline_02[i].runUpdateOutlines();
        }

    }
}
