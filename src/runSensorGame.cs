/*
 * While armed, the sensor mini-game is shown in any frame where E or joystick button 1 is released
 * or the left mouse button is pressed. makeActive and makeInactive set and clear the arming.
 */
using UnityEngine;

/// <summary>
/// While pointed at, a press shows the sensor mini-game.
/// </summary>
public class runSensorGame : MonoBehaviour
{
    [Tooltip("SensorMiniGameObject")]
    public GameObject sensorMiniGameObject;

    private bool isActive;

    void Update()
    {
        if (isActive)
        {
            if (Input.GetKeyUp(KeyCode.E) || Input.GetKeyUp(KeyCode.JoystickButton1) || Input.GetMouseButtonDown(0))
            {
                sensorMiniGameObject.SetActive(true);
            }
        }
    }

    public void makeActive()
    {
        isActive = true;
    }

    public void makeInactive()
    {
        isActive = false;
    }
}
