using UnityEngine;

/// <summary>
/// Gaze trigger that starts the sensor mini-game. It runs in Update rather than FixedUpdate, so it
/// casts once per rendered frame.
/// </summary>
public class emitRayVaultStartSensorGame : MonoBehaviour
{
    //drag and drop the parent object housing this script - i.e. in most cases the main camera object
    public GameObject cam;

    public LayerMask m_layerMask;
    // tutorial script in the scene object
    public runSensorGame m_runSensorGame;
    private bool lookingAT;
    private bool hasRun;

    // Update is called once per frame
    void Update()
    {
        // handle the ray cast for this object
        RaycastHit hit;
    
        // I made up the values at the end.  Ray is maximum length of ray.  distance is the greatest distance from the camera ray will collide with something
        if (Physics.Raycast(new Ray(cam.transform.position, cam.transform.forward), out hit, 100, m_layerMask))
        {
            // Matching is by name, so the target collider and this object must share a name.
            if (hit.collider.name == gameObject.name)
            {
                lookingAT = true;
            }
            else
            {
                lookingAT = false;
            }
        }
        else
        {
            lookingAT = false;

        }

        if (lookingAT)
        {
            hasRun = true;
            m_runSensorGame.makeActive();
        }

        // Sends makeInactive once per gaze exit. While gazed at, makeActive is repeated every
        // frame.
        if (!lookingAT && hasRun)
        {
            hasRun = false;
            m_runSensorGame.makeInactive();
        }
    }
}
