using UnityEngine;

/// <summary>
/// Gaze trigger for the sensor mini-game. Unlike the Up and Down variants, it reports every physics
/// step, so makeInactive is sent on every step the camera is not on this object.
/// </summary>
public class emitRayVaultSensorGame : MonoBehaviour
{
    //drag and drop the parent object housing this script - i.e. in most cases the main camera object
    public GameObject cam;

    public LayerMask m_layerMask;
    // tutorial script in the scene object
    public sensorGame_2 m_sensorGame_2;
    public bool lookingAT;

    void FixedUpdate()
    {
        // handle the ray cast for this object
        RaycastHit hit;
    
        // I made up the values at the end.  Ray is maximum length of ray.  distance is the greatest distance from the camera ray will collide with something
        if (Physics.Raycast(new Ray(cam.transform.position, cam.transform.forward), out hit, 100, m_layerMask))
        {
            // The hit counts only if the collider's name equals this object's name, so two objects
            // sharing a name both react to either one.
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
            // Called every physics step while gazed at, so makeActiveUp must tolerate repeated
            // calls.
            m_sensorGame_2.makeActiveUp();
        } else {
            m_sensorGame_2.makeInactive();
        }
    }
}
