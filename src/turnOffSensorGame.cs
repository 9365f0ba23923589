/*
 * Ends the sensor mini game: doProcess waits delayTime seconds in a coroutine, then runProcess
 * advances the tutorial to tutorialStep and hides the mini game object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class turnOffSensorGame : MonoBehaviour
{
    [Tooltip("Drag and Drop the object hosting the tutorial_vault script")]
    public tutorial_vault m_tutorial_vault;

    [Tooltip("SensorMiniGameObject")]
    public GameObject sensorMiniGameObject;

    [Tooltip("Next step in tutorial process")]
    public int tutorialStep = 4;

    [Tooltip("delay time before running process")]
    public float delayTime = 10f;

    public void doProcess()
    {
        StartCoroutine(pauseProcess());
    }

    private IEnumerator pauseProcess()
    {
        yield return new WaitForSeconds(delayTime);
        runProcess();
    }

    /// <summary>
    /// Can be called directly to skip the delay; calling doProcess twice starts two coroutines, so
    /// this runs twice.
    /// </summary>
    public void runProcess()
    {
        m_tutorial_vault.tutorialStep(tutorialStep);
        sensorMiniGameObject.SetActive(false);
    }
}
