using UnityEngine;

/// <summary>
/// Same follow logic as CanvasSmoothFollow: fixed offset from follow, facing lookAtObject.
/// </summary>
public class VTDSmoothFollow : MonoBehaviour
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

    void LateUpdate()
    {
        // Move the camera  
        targetPosition = follow.position + Vector3.up * distanceUp - follow.forward * distanceAway;

        // Moved directly; the smooth field has no effect.
        transform.position = targetPosition;

        transform.LookAt(lookAtObject);
    }
}
