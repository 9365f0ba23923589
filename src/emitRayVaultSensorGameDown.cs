using UnityEngine;

/// <summary>
/// Gaze trigger for the "down" control of the sensor mini-game. hasRun makes makeInactive fire
/// once, when the gaze leaves, instead of every step.
/// </summary>
public class emitRayVaultSensorGameDown : MonoBehaviour
{
    //drag and drop the parent object housing this script - i.e. in most cases the main camera object
    public GameObject cam;

    public LayerMask m_layerMask;
    // tutorial script in the scene object
    public sensorGame_2 m_sensorGame_2;
    public bool lookingAT;
    public bool hasRun;

    void FixedUpdate()
    {
        // handle the ray cast for this object
        RaycastHit hit;
    
        // I made up the values at the end.  Ray is maximum length of ray.  distance is the greatest distance from the camera ray will collide with something
        if (Physics.Raycast(new Ray(cam.transform.position, cam.transform.forward), out hit, 100, m_layerMask))
        {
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
            // Records that activation was sent, so the matching makeInactive is sent exactly once
            // when the gaze moves away.
            hasRun = true;
            m_sensorGame_2.makeActiveDown();
        }

        // Runs only on the first step without gaze after an active period; later steps skip it
        // until the gaze returns.
        if (!lookingAT && hasRun)
        {
            hasRun = false;
            m_sensorGame_2.makeInactive();
        }
    }
}
