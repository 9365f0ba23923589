using UnityEngine;

/// <summary>
/// Applies torque and forward force to the rigidbody, switching drag between powered and unpowered
/// values.
/// </summary>
public class moveCharacter : MonoBehaviour
{
    
    Vector3 posInput;
    Vector3 rotInput;
    public float speed;
    public float speedMax;
    public Rigidbody thisRigidbody;
    public float maxVelocityChange = 10.0f;
    public float dragMax;
    public float dragMin;
    public float dragAngle;
    public GameObject vrPivot;
    bool powered = true;

    // Start is called before the first frame update
    void Start()
    {
        thisRigidbody = GetComponent<Rigidbody>();
        // Zero inspector values fall back to defaults: speedMax 30, dragMax 10, dragMin 2, angular
        // drag 2.
        if (speedMax == 0)
        {
            speedMax = 30.0f;
        }
        speed = speedMax;
        if (dragMax == 0)
        {
            dragMax = 10.0f;
        }
        if (dragMin == 0)
        {
            dragMin = 2.0f;
        }
        if (dragAngle == 0)
        {
            dragAngle = 2.0f;
        }
        thisRigidbody.drag = dragMax;
        thisRigidbody.angularDrag = dragAngle;
    }

    public void moveInput(Vector3 pos, Vector3 rot, bool power)
    {
        posInput = pos;
        rotInput = rot;
        powered = power;
        doMove();
    }

    /// <summary>
    /// Unpowered sets speed to zero and lowers drag so the body coasts instead of stopping.
    /// </summary>
    void doMove()
    {
        if (powered)
        {
            speed = speedMax;
            thisRigidbody.drag = dragMax;
        }
        else
        {
            speed = 0;
            thisRigidbody.drag = dragMin;
        }

        // Apply force to the Rigidbody to make it rotate, then move forward at a fixed speed
        thisRigidbody.AddRelativeTorque(rotInput);
        // The direction is the head's world-space forward, so the force is applied in world axes.
        thisRigidbody.AddForce(vrPivot.transform.forward * speed);
    }
}
