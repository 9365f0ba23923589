using UnityEngine;

/// <summary>
/// Reads stick axes each frame and feeds them to moveCharacter in FixedUpdate.
/// </summary>
public class getInput : MonoBehaviour
{
    public moveCharacter moveCharacterScript;
    // allows for different movement and rotation sensitivities - negative values riverse polarity
    public float dampValueMov, dampValueRot;

    Vector3 moveInput, rotInput;
    float v, h, u;

    public GameObject vrPivot, visitorCamera;
    float camX, camY, camZ;

    // Start is called before the first frame update
    void Start()
    {
        moveCharacterScript = GetComponent<moveCharacter>();
        // A zero divisor is replaced with 1 to avoid divide by zero; negative values flip
        // direction.
        if (dampValueMov == 0)
        {
            dampValueMov = 1;
        }
        if (dampValueRot == 0)
        {
            dampValueRot = 1;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // hold axis info in memory in update for more accurate physics in fixedUpdate
        h = Input.GetAxisRaw("Horizontal") / dampValueMov;              // Left Thumb Lateral - negative is move left
        v = Input.GetAxisRaw("Vertical") / dampValueMov;                // Left Thumb Vertical - negative is forward
        u = Input.GetAxisRaw("UpDownXWin") / dampValueMov;              // Right Thumb Vertical - negative is move down

        float rollVal = Input.GetAxisRaw("Mouse RollWin") / dampValueRot;        // Right Thumb Lateral - negative is roll left
        float yawVal = Input.GetAxisRaw("Mouse X6DOFWin") / dampValueRot;        // Left Thumb Lateral - negative is turn left, up is nose up
        float pitchVal = Input.GetAxisRaw("Mouse Y6DOFWin") / dampValueRot;      // Left Thumb Vertical - negative is turn counter clockwise (turn left) 
        // The following checks will handle the case when PC WIN version is being used - leading to looking left and right and forward and Back
        if (yawVal == 0) yawVal = Input.GetAxisRaw("Mouse X6DOF-key") / dampValueRot;      // Left Thumb Lateral - negative is turn left, up is nose up
        if (pitchVal == 0) pitchVal = Input.GetAxisRaw("Mouse Y6DOF-key") / dampValueRot;   // Left Thumb Vertical - negative is turn counter clockwise (turn left)  

        moveInput = new Vector3(h, u, v);
        rotInput = new Vector3(pitchVal, yawVal, rollVal);

        // always move the ship based on camera visitor direction
        camX = visitorCamera.transform.eulerAngles.x / dampValueMov;
        camY = visitorCamera.transform.eulerAngles.y / dampValueMov;
        camZ = visitorCamera.transform.eulerAngles.z / dampValueMov;
        // Replaces the stick-based move vector with the camera angles divided by dampValueMov.
        moveInput = new Vector3(camX, camY, camZ);
    }

    bool powered = true;
    private void FixedUpdate()
    {
        // Thrust is sent only while the vertical axis is positive.
        if (v > 0)                          // forward thruster - only moves forward - there is no backward thrust in the script
        {
            moveCharacterScript.moveInput(moveInput, rotInput, powered);
        }
    }
}
