using UnityEngine;

/// <summary>
/// Between doActive and notActive, releasing E or joystick button 1, or a left click, sets
/// emsFinish on the progress tracker. It then hides emsMakeCall, shows emsCalled and
/// emsCalledcheck, and moves the debrief to nextStep.
/// </summary>
public class emsFinish : MonoBehaviour
{
	public bool isActive;
	public dontDestroyProgress dontDestroyProgressScript;
	[Tooltip("Next tutorial Step")]
	public int nextStep = 2;
	[Tooltip("connect to the tutorial_Debrief script")]
	public tutorial_Debrief tutorial_DebriefScript;
	public GameObject emsMakeCall;
	public GameObject emsCalled;
	public GameObject emsCalledcheck;

	/// <summary>
	/// Awake sets the initial visibility before any Start in the scene runs.
	/// </summary>
	void Awake()
	{
		emsCalled.SetActive (false);
		emsMakeCall.SetActive (true);
	}

	// Update is called once per frame
	void Update ()
	{
		if (isActive == true)
		{
			if (Input.GetKeyUp (KeyCode.E) || Input.GetKeyUp (KeyCode.JoystickButton1) || Input.GetMouseButtonDown(0))
			{
				// the scene's own tracker is destroyed when one is carried from an earlier scene
				if (!dontDestroyProgressScript) dontDestroyProgressScript = FindObjectOfType<dontDestroyProgress>();
				dontDestroyProgressScript.emsFinish = true;
				emsMakeCall.SetActive (false);
				emsCalled.SetActive (true);
				emsCalledcheck.SetActive (true);
				// isActive is not cleared, so each further press calls tutorialStep again with the
				// same step.
				tutorial_DebriefScript.tutorialStep(nextStep);

			}
		}
	}

	public void doActive()
	{
		isActive = true;
	}

	public void notActive()
	{
		isActive = false;
	}

}
