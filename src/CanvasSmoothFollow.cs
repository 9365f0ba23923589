using UnityEngine;

/// <summary>
/// Puts this canvas at a fixed offset behind and above the follow target each frame and faces it at
/// lookAtObject.
/// </summary>
public class CanvasSmoothFollow : MonoBehaviour
{
    //The distance in the x-z plane to the target
    public float distanceAway;
    //The distance the camera is above the target
    public float distanceUp;
    //The speed at which the camera will roatate arount
    public float smooth;
    //The camera's head when moving
    private Vector3 targetPosition;
    //The object the camera is following - set in the NPC object or default to child in ward chain
    public Transform follow;
    public Transform lookAtObject;

    void Start()
    {
        // If the camera target has not been set and the target is still null use the default
        if (follow == null)
        {
            // Needs a parent with a direct child named CamTarget when follow is left empty.
            follow = transform.parent.Find("CamTarget");
        }
    }

    /// <summary>
    /// Runs in LateUpdate so the target has finished moving for the frame before the canvas is
    /// placed.
    /// </summary>
    void LateUpdate()
    {
        // Move the camera  
        targetPosition = follow.position + Vector3.up * distanceUp - follow.forward * distanceAway;

        // The position is set directly; smooth is not used, so there is no easing.
        transform.position = targetPosition;

        transform.LookAt(lookAtObject);
    }
}
