using UnityEngine;

/// <summary>
/// Start shows hoverText, hides emsCalled and looks up the progress tracker. Between doActive and
/// notActive, releasing E or joystick button 1, or a left click, sets the tracker's emsCalled flag
/// and swaps hoverText for the emsCalled object.
/// </summary>
public class emsCall : MonoBehaviour
{
	public bool isActive;
	private dontDestroyProgress dontDestroyProgressScript;
	public GameObject emsCalled;
	public GameObject hoverText;

	// Use this for initialization
	void Start ()
	{
		hoverText.SetActive (true);
		emsCalled.SetActive (false);
		dontDestroyProgressScript = FindObjectOfType<dontDestroyProgress> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (isActive == true)
		{
			if (Input.GetKeyUp (KeyCode.E) || Input.GetKeyUp (KeyCode.JoystickButton1) || Input.GetMouseButtonDown(0))
			{
				dontDestroyProgressScript.emsCalled = true;
				hoverText.SetActive (false);
				emsCalled.SetActive (true);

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
