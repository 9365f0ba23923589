/*
 * Runs an exercise in which a sensor is lowered through three height zones, held still in each,
 * then raised out; the hold times and gas readings decide the result. Clicks, gated by isUp, pass
 * through buttonMove and buttonStop into OVRButtonValue, which Update uses to step the sensor each
 * frame, while moveSensor and checkSensor turn its height into currentLocation. Still time
 * accumulates and doProcess stores it for the zone when the next move starts, while a countdown
 * fills that zone with random readings. Raising the sensor past the top target calls doEnd, which
 * grades the attempt.
 */
using UnityEngine;
using UnityEngine.UI;

public class sensorGame_2 : MonoBehaviour
{
    /// <summary>
    /// doEnd and setLELO2ValueColor fail O2 outside o2TestMin to o2TestMax and LEL above
    /// LELTestMin. randomUpdateToSensor draws from the Low to High ranges on the first attempt and
    /// near the pass values after that.
    /// </summary>
    [Header("Sensor Values")]
    public float o2Low = 16.0f;
    public float o2High = 25.0f;

    public float o2Pass = 20.8f;
    public float o2TestMin = 19.5f;
    public float o2TestMax = 23.0f;

    public float LELLow = 0.1f;
    public float LELHigh = 20.0f;
    public float LELPass = 1.5f;
    public float LELTestMin = 10f;




    [Space(10f)]


    public Color colorForReminderPanel = Color.red;


    /// <summary>
    /// Only the local y of these markers is read, in Start. The sensor is clamped between the vault
    /// markers, and the three level targets split that span into zones 0, 1 and 2 from the top.
    /// </summary>
    [Tooltip("Empty game objects to establish heights")]public GameObject sensor;
    [Tooltip("Empty game objects to establish heights")]public GameObject levelTargetTop;
    [Tooltip("Empty game objects to establish heights")]public GameObject levelTargetMid;
    [Tooltip("Empty game objects to establish heights")]public GameObject levelTargetLower;
    [Tooltip("Empty game objects to establish heights")]public GameObject VaultTop;
    [Tooltip("Empty game objects to establish heights")]public GameObject VaultBottom;
    public RectTransform sensorTube;
    /// <summary>
    /// Added to the sensor's height each frame a move is held, without frame-time scaling, so
    /// travel speed follows the frame rate.
    /// </summary>
    public float moveDistanceUnit;





    [Tooltip("Required minimum time in zone")]public float minTime;

    [Tooltip("Text objects to inform user of success")] public GameObject textSuccessful;
    [Tooltip("Text objects to inform user of success")] public GameObject textNotSuccessfulTime;
    [Tooltip("Text objects to inform user of success")] public GameObject textNotSuccessfulSensor;
    [Tooltip("Text objects to inform user of success")] public GameObject textLevelTimes;


    [Tooltip("UI Text Elements for Level Times")]
    public Text level0Time;
    [Tooltip("UI Text Elements for Level Times")]
    public Text level1Time;
    [Tooltip("UI Text Elements for Level Times")]
    public Text level2Time;


    [Header("Sensor UI Text")]
    public Text o2SensorSmall;
    public Text o2SensorLarge;
    public Text LELSensorSmall;
    public Text LELSensorLarge;
    public Text o2Zone0;
    public Text o2Zone1;
    public Text o2Zone2;
    public Text LELZone0;
    public Text LELZone1;
    public Text LELZone2;
    public GameObject sensorDisplayBackgroundSmall;
    public GameObject sensorDisplayBackgroundLarge;


    [Header("Blower Trigger Box")]
    public Collider blowerAudioTriggerBox;

    [Header("Vault Entrance Barrier")]
    public GameObject vaultEntranceBarrier;

    [Header("Enter Vault Trigger")]
    public GameObject enterVaultTrigger;



    [Space(10f)]


    [Tooltip("Set the Size to 3 but do not fill in any values in the elements")]
    public float[] levelTime;     
    [Tooltip("Set the Size to 3 but do not fill in any values in the elements")]
    public float[] levelO2;     
    [Tooltip("Set the Size to 3 but do not fill in any values in the elements")]
    public float[] levelLEL;

    [Space(10f)]


    [Tooltip("Seconds before the UI turns off after completing task")]
    public float delayOff = 4.0f;


    [Space(10f)]
    [Tooltip("Visual Timer Object")]
    public GameObject visualTimerObject;
    [Tooltip("Timer Max Second")]
    public float visualTimerMaxTime = 10.0f;
    [Tooltip("Visual Timer Background Image")]
    public Image visualTimerImageBack;


    /// <summary>
    /// -1 above the top target; otherwise the zone 0, 1 or 2 used to index the level arrays.
    /// </summary>
    int currentLocation = -1;
    float y_levelTargetTop;
    float y_levelTargetMid;
    float y_levelTargetLow;
    float y_vaultTop;
    float y_vaultBottom;

    bool isTimer;
    float currentTime;

    bool isStarted;

    int numberTry = 0;

    dontDestroyProgress dontDestroyProgressScript;

    float currentO2;
    float currentLEL;
    bool useBlower;

    bool doRandomSensorValues = true;

    float visualTimerCurrentTime;
    bool isVisualTimer;
    /// <summary>
    /// isDoEnd freezes updateVisualTimer after grading until buttonMove accepts a move.
    /// </summary>
    bool isDoEnd;



    [Tooltip("Good Value Text Color")]
    public Color goodValueColor = Color.white;

    [Tooltip("Bad Value Text Color")]
    public Color badValueColor = Color.red;



    [Tooltip("turnOffSensorGame hosting object")] public turnOffSensorGame m_turnOffSensorGame;




    void Awake()
    {


        turnOffUIStuff();

        sensorDisplayBackgroundSmall.GetComponent<Image>().enabled = false;
        sensorDisplayBackgroundLarge.GetComponent<Image>().enabled = false;


        enterVaultTrigger.SetActive(false);


    }

    // Use this for initialization
    void Start()
    {
        // atmosCheckAttempts on this object picks the reading ranges and is raised once per graded
        // run.
        dontDestroyProgressScript = FindObjectOfType<dontDestroyProgress>();


        resetLevelLELO2Values();


       

        y_levelTargetTop = levelTargetTop.transform.localPosition.y;
        y_levelTargetMid = levelTargetMid.transform.localPosition.y;
        y_levelTargetLow = levelTargetLower.transform.localPosition.y;

        y_vaultTop = VaultTop.transform.localPosition.y;
        y_vaultBottom = VaultBottom.transform.localPosition.y;



        

        updateVisualTimer(false);

        // checkSensor is not called here, so currentLocation stays -1 and the tube keeps its size
        // until the first move.
        sensor.transform.localPosition = new Vector3(0.0f, y_vaultTop, 0.0f);


    }

    // Update is called once per frame
    void Update()
    {


        // With visualTimerMaxTime 10 and 2.5 seconds left, the fill is 0.25. Each frame of the
        // countdown also redraws the zone's readings, and at zero the timer hides and the readings
        // freeze.
        if (isVisualTimer)
        {

            visualTimerCurrentTime -= Time.deltaTime;


            if (visualTimerCurrentTime > 0)
            {

                visualTimerImageBack.fillAmount = visualTimerCurrentTime / visualTimerMaxTime;



                if (doRandomSensorValues)
                {

                    randomUpdateToSensor();
                }



            }
            else
            {
                updateVisualTimer(false);


            }


        }





        // isTimer here is the value set further down in the previous frame, so hold time counts
        // only while no move is held.
        if (isTimer && isStarted)
        {
            currentTime += Time.deltaTime;

        }





        //define movement.  UP is 1.  DOWN is -1
        if (Input.GetMouseButtonDown(0) && isUp == 1)
        {
            // Set even if buttonMove refuses the move during the blower block, so the release
            // still reaches buttonStop.
            mouseButtonDown = true;
            buttonMove(1);
        }
        if (Input.GetMouseButtonDown(0) && isUp == -1)
        {
            mouseButtonDown = true;
            buttonMove(-1);
        }
        if (Input.GetMouseButtonUp(0) && mouseButtonDown )
        {
            mouseButtonDown = false;
            buttonStop();
        }







        // moveSensor also refreshes currentLocation, which doProcess below reads in the same
        // frame.
        if (OVRButtonValue == -1)
        {
            moveSensor(-moveDistanceUnit);
        }

        if (OVRButtonValue == 1)
        {
            moveSensor(moveDistanceUnit);
        }






        // True only on the frame a move starts. The still time is stored for the zone and cleared,
        // and the hold timer stays off until OVRButtonValue returns to 0.
        if (MoveButtonActive)
        {
            isTimer = false;    
            MoveButtonActive = false;

            doProcess();

        }
        else
        {
            // the sensor travels while a move button is held
            isTimer = OVRButtonValue == 0;
        }


        // Polls each frame whether the blower trigger has been switched off.
        if (useBlower)
        {
            checkBlowerStatus();


        }






    }



    /// <summary>
    /// Clamps the height to the vault span, then sizes the tube from the top target down to the
    /// sensor and centres it. For example, a top target at 2 and a sensor at -1 give a height of 3
    /// anchored at 1.5.
    /// </summary>
    void moveSensor(float val)
    {

        float currentY = sensor.transform.localPosition.y;

        currentY += val;
        if (currentY < y_vaultBottom)
        {
            currentY = y_vaultBottom;
        }

        if (currentY > y_vaultTop)
        {
            currentY = y_vaultTop;
        }
        sensor.transform.localPosition = new Vector3(0.0f, currentY, 0.0f);


        float maxY = y_levelTargetTop;
        float currentHeight = maxY - currentY;

        sensorTube.sizeDelta = new Vector2(sensorTube.sizeDelta.x, currentHeight);

        sensorTube.anchoredPosition = new Vector2(sensorTube.anchoredPosition.x,  currentHeight/2.0f) ;


        checkSensor(currentY);
    }




    /// <summary>
    /// Zones are strict ranges, so a height exactly on a target matches none of them and
    /// currentLocation keeps its last value. Rising above the top target grades only a started run,
    /// so resting at the vault top grades nothing.
    /// </summary>
    void checkSensor(float y_current)
    {
        if (y_current > y_levelTargetTop && isStarted)
        {
            currentLocation = -1;
            isStarted = false;

            doEnd();
        }



        if (y_current < y_levelTargetTop && y_current > y_levelTargetMid)
        {


            // The first entry into zone 0 starts a run and clears old result texts.
            if (!isStarted)
            {
                isStarted = true;
                turnOffUIStuff();
            }

            currentLocation = 0;

        }



        if (y_current < y_levelTargetMid && y_current > y_levelTargetLow)
        {
            currentLocation = 1;
        }

        if (y_current < y_levelTargetLow)
        {
            currentLocation = 2;
        }

    }


    /// <summary>
    /// The zone's time is overwritten, not added to, so it holds only the last still period before
    /// a move. With currentLocation at -1 the time is dropped.
    /// </summary>
    void doProcess()
    {

        if (currentLocation > -1)
        {
            levelTime[currentLocation] = currentTime;


            showLELO2Values();

        }






        currentTime = 0.0f;

    }


    void doEnd()
    {

        bool checkAtmosLimits = true;

        isTimer = false;

        updateVisualTimer(false);

        isDoEnd = true;


        // Shown to one decimal: 7.46 becomes Round(74.6) / 10 = 7.5.
        level0Time.text = "Time: " + (Mathf.Round(levelTime[0]*10.0f))/10.0f;
        level1Time.text = "Time: " + (Mathf.Round(levelTime[1] * 10.0f)) / 10.0f;
        level2Time.text = "Time: " + (Mathf.Round(levelTime[2] * 10.0f)) / 10.0f;





        int numberOfTimesOver5 = 0;

        for (int i = 0; i < levelTime.Length;i++)
        {

            if (levelTime[i] > 5) {


                numberOfTimesOver5++;
            }
           
           
        }





        dontDestroyProgressScript.atmosCheckAttempts++;


        



        //check LEL atmos
        checkAtmosLimits = true;
        // A zone that never got a reading keeps O2 at 0, which is below o2TestMin, so the check
        // fails.
        for (int i = 0; i < levelLEL.Length; i++)
        {

            if (levelLEL[i] > LELTestMin) { checkAtmosLimits = false;}



        }


        //check O2 atmos
        for (int i = 0; i < levelO2.Length; i++)
        {

            if (levelO2[i] < o2TestMin || levelO2[i] > o2TestMax ) { checkAtmosLimits = false; }



        }



        setLELO2ValueColor(false);
        showLELO2Values();





        // A pass needs all three times over 5 seconds and every stored reading within limits. An
        // atmosphere failure is reported ahead of a time failure.
        if (numberOfTimesOver5 == 3 & checkAtmosLimits) //successfull dive... proceed out
        {

            sensorDisplayBackgroundSmall.GetComponent<Image>().enabled = false;
            sensorDisplayBackgroundLarge.GetComponent<Image>().enabled = false;
            textNotSuccessfulTime.SetActive(false);
            textNotSuccessfulSensor.SetActive(false);

            textSuccessful.SetActive(true);


            dontDestroyProgressScript.atmosCheck = true;



            vaultEntranceBarrier.SetActive(false);

            enterVaultTrigger.SetActive(true);
            
            m_turnOffSensorGame.doProcess();




        }
        else if (!checkAtmosLimits)  //not successful... reminder to blow atmos
        {
            // This and useBlower block buttonMove until checkBlowerStatus sees the trigger
            // disabled, which also clears the readings and times.
            blowerActive(true);

            sensorDisplayBackgroundSmall.GetComponent<Image>().enabled = true;
            sensorDisplayBackgroundLarge.GetComponent<Image>().enabled = true;
            textNotSuccessfulTime.SetActive(false);
            textSuccessful.SetActive(false);
            textNotSuccessfulSensor.SetActive(true);

            useBlower = true;
            
        }

        else // too fast in each location
        {
            textNotSuccessfulSensor.SetActive(false);
            textSuccessful.SetActive(false);
            textNotSuccessfulTime.SetActive(true);

            textLevelTimes.SetActive(true);

        }



    }






    void turnOffUIStuff()
    {
        textSuccessful.SetActive(false);
        textNotSuccessfulTime.SetActive(false);
        textNotSuccessfulSensor.SetActive(false);

        textLevelTimes.SetActive(false);
    }






    /// <summary>
    /// isUp is the direction a click will start, and MoveButtonActive marks for Update the frame a
    /// move starts.
    /// </summary>
    public bool mouseButtonDown;
    bool MoveButtonActive;
    public int isUp;

    /// <summary>
    /// Refused while useBlower is set, which only recolours the reminder panel. Otherwise isDoEnd
    /// is cleared first so the updateVisualTimer call can hide a running countdown.
    /// </summary>
    public void buttonMove(int val)
    {


        if (!useBlower)
        {
            isDoEnd = false;

            if (isVisualTimer)
            {
                updateVisualTimer(false);

            }

            MoveButtonActive = true;
            OVRButtonValue = val;

        }
        else
        {
            textNotSuccessfulSensor.GetComponent<Image>().color = colorForReminderPanel;

        }



    }



    /// <summary>
    /// Starts a fresh countdown unless one is running or a graded run has set isDoEnd. Setting
    /// OVRButtonValue to 0 lets the hold timer run again.
    /// </summary>
    public void buttonStop()
    {
        if (!isVisualTimer) { updateVisualTimer(true); }


        MoveButtonActive = false;
        OVRButtonValue = 0;
    }




    #region Blower Functions

    void blowerActive(bool val)
    {


        blowerAudioTriggerBox.enabled = val;



    }



    /// <summary>
    /// Once the trigger box is disabled, the block lifts and all three arrays are replaced with
    /// zeroed ones.
    /// </summary>
    void checkBlowerStatus()
    {

        useBlower = blowerAudioTriggerBox.enabled;


        if (!useBlower)
        {
            resetLevelLELO2Values();
        }

    }



    #endregion


    #region Visual Timer Functions


    /// <summary>
    /// Skipped after doEnd. Otherwise it resets the countdown to full and switches the timer and
    /// random readings on or off together.
    /// </summary>
    void updateVisualTimer(bool val)
    {

        if (isDoEnd) { return; }

        visualTimerCurrentTime = visualTimerMaxTime;

        visualTimerObject.SetActive(val);

        isVisualTimer = val;

        doRandomSensorValues = val;

    }
    #endregion





    #region O2 & LEL Functions

    /// <summary>
    /// Move direction: 1 up, -1 down, 0 stopped.
    /// </summary>
    public int OVRButtonValue;


    void randomUpdateToSensor()
    {

        if (currentLocation < 0) { return; }

        // Only the first attempt uses the wide ranges. With the default limits, later readings
        // give LEL from 1.0 to 2.0 and O2 within the test range, so they always pass.
        if (dontDestroyProgressScript.atmosCheckAttempts < 1)
        {

            currentLEL = Random.Range(LELLow, LELHigh);
            levelLEL[currentLocation] = currentLEL;

            currentO2 = Random.Range(o2Low, o2High);
            levelO2[currentLocation] = currentO2;

        }
        else
        {
            currentLEL = Random.Range(LELPass - 0.5f, LELPass + 0.5f);
            levelLEL[currentLocation] = currentLEL;

            currentO2 = Random.Range(o2TestMin, o2TestMax);
            levelO2[currentLocation] = currentO2;

        }



        showLELO2Values();



    }


    /// <summary>
    /// currentO2 and currentLEL are not cleared, so the live readouts keep their last values.
    /// </summary>
    void resetLevelLELO2Values()
    {

        levelTime = new float[3];
        levelLEL = new float[3];
        levelO2 = new float[3];

        showLELO2Values();

        setLELO2ValueColor(true);

    }


    void showLELO2Values()
    {
        o2SensorSmall.text = currentO2.ToString("F1");
        o2SensorLarge.text = currentO2.ToString("F1");
        LELSensorSmall.text = currentLEL.ToString("F1");
        LELSensorLarge.text = currentLEL.ToString("F1");

        o2Zone0.text = levelO2[0].ToString("F1");
        o2Zone1.text = levelO2[1].ToString("F1");
        o2Zone2.text = levelO2[2].ToString("F1");

        LELZone0.text = levelLEL[0].ToString("F1");
        LELZone1.text = levelLEL[1].ToString("F1");
        LELZone2.text = levelLEL[2].ToString("F1");

    }



    /// <summary>
    /// With false, colours each zone's O2, LEL and time by doEnd's limits, a time of exactly 5
    /// counting as bad. With true, resets all of them to the good colour.
    /// </summary>
    void setLELO2ValueColor(bool val)
    {

        if (!val)
        {

            if (levelO2[0] < o2TestMin || levelO2[0] > o2TestMax)
            {
                o2Zone0.color = badValueColor;
            }
            else
            {
                o2Zone0.color = goodValueColor;
            }


            if (levelO2[1] < o2TestMin || levelO2[1] > o2TestMax)
            {
                o2Zone1.color = badValueColor;
            }
            else
            {
                o2Zone1.color = goodValueColor;
            }

            if (levelO2[2] < o2TestMin || levelO2[2] > o2TestMax)
            {
                o2Zone2.color = badValueColor;
            }
            else
            {
                o2Zone2.color = goodValueColor;
            }



            if (levelLEL[0] > LELTestMin)
            {
                LELZone0.color = badValueColor;
            }
            else
            {
                LELZone0.color = goodValueColor;
            }

            if (levelLEL[1] > LELTestMin)
            {
                LELZone1.color = badValueColor;
            }
            else
            {
                LELZone1.color = goodValueColor;
            }


            if (levelLEL[2] > LELTestMin)
            {
                LELZone2.color = badValueColor;
            }
            else
            {
                LELZone2.color = goodValueColor;
            }


            if (levelTime[0] <= 5)
            {
                level0Time.color = badValueColor;
            }
            else
            {
                level0Time.color = goodValueColor;
            }

            if (levelTime[1] <= 5)
            {
                level1Time.color = badValueColor;
            }
            else
            {
                level1Time.color = goodValueColor;
            }


            if (levelTime[2] <= 5)
            {
                level2Time.color = badValueColor;
            }
            else
            {
                level2Time.color = goodValueColor;
            }


        }
        else
        {
            o2Zone0.color = goodValueColor;
            o2Zone1.color = goodValueColor;
            o2Zone2.color = goodValueColor;

            LELZone0.color = goodValueColor;
            LELZone1.color = goodValueColor;
            LELZone2.color = goodValueColor;

            level0Time.color = goodValueColor;
            level1Time.color = goodValueColor;
            level2Time.color = goodValueColor;

        }

    }


    #endregion





    /// <summary>
    /// These set the direction a click starts, and 0 makes clicks start nothing.
    /// </summary>
    public void makeActiveUp()
    {
        isUp = 1;
    }

    public void makeActiveDown()
    {
        isUp = -1;
    }

    public void makeInactive()
    {
        isUp = 0;

    }


}
