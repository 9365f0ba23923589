using UnityEngine;

/// <summary>
/// Turns objectToRotate around the vertical axis so it faces the target.
/// </summary>
public class lookAtUser : MonoBehaviour
{
    public Transform lookAtTarget;
    public float speed = .01f;

    public Transform objectToRotate;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 lookAtVector = lookAtTarget.position - objectToRotate.position;
        // Zeroing y keeps the rotation level, so the object never tilts up or down.
        lookAtVector.y = 0.0f;

        // The step size in degrees grows with Time.time. With speed 0.01, it is 0.1 degree per
        // frame at 10 s and 1 degree at 100 s.
        objectToRotate.rotation = Quaternion.RotateTowards(objectToRotate.rotation, Quaternion.LookRotation(lookAtVector), Time.time * speed);
    }
}
