/*
 * Quits the application when F12 or joystick button 3 is released.
 */
using UnityEngine;

public class ExitApp : MonoBehaviour
{
	void Update ()
	{
		if(Input.GetKeyUp(KeyCode.F12) || Input.GetKeyUp(KeyCode.JoystickButton3))
		{
			quitApp ();
		}
	}

	public void quitApp()
	{
		Application.Quit();
	}
}
