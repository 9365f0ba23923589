using UnityEngine;

/// <summary>
/// Gaze trigger for the "up" control of the sensor mini-game. It sends makeInactive once when the
/// gaze leaves, so it does not cancel the Down trigger's state every step.
/// </summary>
public class emitRayVaultSensorGameUp : MonoBehaviour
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
            // Set before the call, so the next step without gaze sends exactly one makeInactive.
            hasRun = true;
            m_sensorGame_2.makeActiveUp();
        }

        // Edge-triggered release: true only on the transition from looking to not looking.
        if (!lookingAT && hasRun)
        {
            hasRun = false;
            m_sensorGame_2.makeInactive();
        }
    }
}
