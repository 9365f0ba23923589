using UnityEngine;

/// <summary>
/// Start finds the persistent object by dndName, or by dndName2 if the first lookup fails, and the
/// progress tracker by name. It then destroys both through Reset.
/// </summary>
public class resetDND : MonoBehaviour
{
	public GameObject dnd;
	public string dndName = "Do Not Destroy";
	public string dndName2 = "Do Not Destroy Object";
	public GameObject ProgressTracker;
	public string ProgressTrackerName = "Progress Tracker";

	// Use this for initialization
	void Start ()
	{
		dnd = GameObject.Find (dndName);

		if (!dnd)
		{
			dnd = GameObject.Find (dndName2);
		}
		ProgressTracker = GameObject.Find (ProgressTrackerName);
		Reset ();
	}
	
	public void Reset ()
	{
		Destroy (dnd);
		Destroy (ProgressTracker);
	}
}
