/*
 * Runs the menu, mission, tutorial, gameplay and result screens as a per-frame state machine over
 * the shared Data component. It also drives the flight instruments and score texts, and fades a
 * full-screen image out after each screen change. Other scripts, such as InputControl's buttons,
 * write Data.ControlState. UpdateState reads it each frame and moves through three kinds of state:
 * a one-frame TO_ setup, a steady polling state, and a FROM_ exit that resets the fade before the
 * next TO_ state or loading scene 1. Timer, points, status and warning are static fields on
 * AeroplaneController, so Start resets them.
 */
using UnityEngine;
using UnityEngine.UI;

public class AeroplaneGUI : MonoBehaviour
{
    /// <summary>
    /// Unit factors: metres per second to km/h and to knots, and metres to feet.
    /// </summary>
    private const float MpsToKph = 3.6f;
    private const float MpsToKts = 1.9438444f;
    private const float MToFeet = 3.28084f;

    [System.Serializable]
    private class UIMainpage
    {
        public GameObject goMainpage;
        public Transform baling2;
        public Transform kepalaBaling2;
        public Button btnPlay;
        public Button btnCredit;
    }

    [System.Serializable]
    private class UICredit
    {
        public GameObject goCredit;
        public Transform baling2;
        public Transform kepalaBaling2;
    }

    [System.Serializable]
    private class UIMission
    {
        public GameObject goMission;
        public Transform baling2;
        public Transform kepalaBaling2;
    }

    [System.Serializable]
    private class UITutorial
    {
        public GameObject goTutorial;
    }

    [System.Serializable]
    private class UIGameplay
    {
        public GameObject goGameplay;
        public Text txPoint;
        public Text txTimer;
        public Text txTimeTarget;
        public Transform roll;
        public Transform pitch;
        public Transform compass;
        public Transform altimeterTens;
        public Transform altimeter;
        public Text txAltimeter;
        public Image bgThrottle;
        public Image throttle;
        public Image stir;
        public Image bgStir;
        public Image brakes;
        public Text txBrakes;
        public Image cautionBrakes;
        public Transform speed;
    }

    [System.Serializable]
    private class UIResult
    {
        public GameObject goResult;
        public Text txTitleResult;
        public Text txMission;
        public Text txScore;
        public Text txHand;
        public Text txBonusTime;
        public Text txTotalScore;
    }

    [System.Serializable]
    private class UICamera
    {
        public GameObject camRotation;
        public GameObject camFollow;
    }

    /// <summary>
    /// Shared state. The input script writes control requests and stick values to it, and this
    /// class keeps State and CamState in it.
    /// </summary>
    public Data data;
    public SoundsManager sounds;

    [SerializeField]
    private UIMainpage uiMainpage = new UIMainpage();

    [SerializeField]
    private UICredit uiCredit = new UICredit();

    [SerializeField]
    private UIMission uiMission = new UIMission();

    [SerializeField]
    private UITutorial uiTutorial = new UITutorial();

    [SerializeField]
    private UIGameplay uiGameplay = new UIGameplay();

    [SerializeField]
    private UIResult uiResult = new UIResult();

    [SerializeField]
    private UICamera uiCam = new UICamera();

    public AeroplaneController plane;

    private bool oneWaySwip = true;
    private bool oneWayRunFirst = true;
    public int timeTarget = 300;
    public Text txWarning;
    public Text txDebug;

    private float timeOutState = 0;
    private float firstSwipX;

    /// <summary>
    /// Last brake indicator look applied: 0 is red (on, blink phase), 1 is magenta (on, other
    /// phase), 2 is green (off). It lets UIExternalUpdate rewrite colour and text only when the
    /// look changes.
    /// </summary>
    private int oneWayBrakes = 0;
    private bool isTransisi = true;
    /// <summary>
    /// True while the transition image is fading. resetTransisi sets it and showTransisi clears it
    /// when the fade ends.
    /// </summary>
    private bool isFadeOut = true;
    [SerializeField]
    private float timeTransisi = 0.5f;
    [SerializeField]
    private Image imTransisi;
    private float timerFadeOut;

    /// <summary>
    /// Called each frame by the steady states. It lowers alpha linearly from 1 to 0 over
    /// timeTransisi seconds: with 0.5 s, after 0.2 s alpha is (0.5 - 0.2) / 0.5 = 0.6. When time
    /// runs out it zeroes the timer and hides the image, so later calls do nothing until
    /// resetTransisi.
    /// </summary>
    void showTransisi()
    {
        if (isFadeOut)
        {
            timerFadeOut += Time.deltaTime;
            if (timerFadeOut < timeTransisi)
            {
                imTransisi.color = new Color(1, 1, 1, (timeTransisi - timerFadeOut) / timeTransisi);
            }
            else
            {
                timerFadeOut = 0;
                isFadeOut = false;
                imTransisi.active = false;
            }
        }
    }
    /// <summary>
    /// Shows the image fully opaque and rearms the fade. timerFadeOut is not cleared here, so a
    /// reset made during a running fade continues from the elapsed time, not from full opacity.
    /// </summary>
    void resetTransisi()
    {
        imTransisi.color = new Color(1, 1, 1, 1);
        isFadeOut = true;
        imTransisi.active = true;
    }

    // Use this for initialization
    void Start()
    {
        // Forces an 800x480 fullscreen resolution and keeps the device screen from sleeping while
        // this scene runs.
        Screen.SetResolution(800, 480, true);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        resetTransisi();

        // Static fields keep their values across scene loads, so the end flags and flight values
        // are cleared here before the first state runs.
        data.IsMissionComplate = false;
        data.IsTotalCrash = false;
        timeOutState = 0;
        AeroplaneController.status = "...";
        AeroplaneController.timer = 0;
        AeroplaneController.messageWarning = string.Empty;
        SpeechATC.speechTakeoff = true;

        // Applies panel setup for the state stored in Data at load. Only TO_ states change panels;
        // any other state is just recorded.
        SwitchStates(data.State);
    }

    /// <summary>
    /// Records the camera mode and activates exactly one of the two camera objects. Any other value
    /// is only recorded.
    /// </summary>
    public void SwitchCamera(STATES_CAM st_Cam)
    {
        data.CamState = st_Cam;
        switch (st_Cam)
        {
            case STATES_CAM.ROTATION:
                uiCam.camRotation.active = true;
                uiCam.camFollow.active = false;
                break;
            case STATES_CAM.FOLLOW:
                uiCam.camRotation.active = false;
                uiCam.camFollow.active = true;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Stores the state. Only the six TO_ states change which panels are visible; steady and FROM_
    /// states leave the current panels up. Tutorial keeps the gameplay HUD active under its panel,
    /// and Result shows over the gameplay panel without changing the camera.
    /// </summary>
    public void SwitchStates(STATES st)
    {
        data.State = st;
        switch (st)
        {
            case STATES.TO_MAINPAGE:
                SwitchCamera(STATES_CAM.ROTATION);
                uiMainpage.goMainpage.active = true;
                uiCredit.goCredit.active = false;
                uiMission.goMission.active = false;
                uiTutorial.goTutorial.active = false;
                uiGameplay.goGameplay.active = false;
                uiResult.goResult.active = false;
                break;
            case STATES.TO_CREDIT:
                SwitchCamera(STATES_CAM.ROTATION);
                uiMainpage.goMainpage.active = false;
                uiCredit.goCredit.active = true;
                uiMission.goMission.active = false;
                uiTutorial.goTutorial.active = false;
                uiGameplay.goGameplay.active = false;
                uiResult.goResult.active = false;
                break;
            case STATES.TO_MISSION:
                SwitchCamera(STATES_CAM.ROTATION);
                uiMainpage.goMainpage.active = false;
                uiCredit.goCredit.active = false;
                uiMission.goMission.active = true;
                uiTutorial.goTutorial.active = false;
                uiGameplay.goGameplay.active = false;
                uiResult.goResult.active = false;
                break;
            case STATES.TO_TUTORIAL:
                SwitchCamera(STATES_CAM.FOLLOW);
                uiMainpage.goMainpage.active = false;
                uiCredit.goCredit.active = false;
                uiMission.goMission.active = false;
                uiTutorial.goTutorial.active = true;
                uiGameplay.goGameplay.active = true;
                uiResult.goResult.active = false;
                break;
            case STATES.TO_GAMEPLAY:
                SwitchCamera(STATES_CAM.FOLLOW);
                uiMainpage.goMainpage.active = false;
                uiCredit.goCredit.active = false;
                uiMission.goMission.active = false;
                uiTutorial.goTutorial.active = false;
                uiGameplay.goGameplay.active = true;
                uiResult.goResult.active = false;
                break;
            case STATES.TO_RESULT:
                uiMainpage.goMainpage.active = false;
                uiCredit.goCredit.active = false;
                uiMission.goMission.active = false;
                uiTutorial.goTutorial.active = false;
                uiGameplay.goGameplay.active = true;
                uiResult.goResult.active = true;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Last screen whose entry speech was started, so each speech starts once per entry rather than
    /// every frame. Credit never updates it, so main page → credit → main page does not replay the
    /// opening speech.
    /// </summary>
    private STATES tempOneWayState = STATES.RESULT;
    // Update is called once per frame
    void Update()
    {
        // State logic runs before the camera update in each frame.
        UpdateState();
        CamUpdate();
    }

    /// <summary>
    /// ControlState is never cleared here. The request that moved a steady state into its FROM_
    /// state is therefore still set when that FROM_ state reads it on the next frame. A FROM_ state
    /// that sees none of its expected requests stays where it is.
    /// </summary>
    void UpdateState()
    {
        switch (data.State)
        {
            case STATES.TO_MAINPAGE:
                SwitchStates(STATES.MAINPAGE);
                sounds.CringSource.Play();
                break;
            case STATES.MAINPAGE:
                showTransisi();
                if (tempOneWayState != STATES.MAINPAGE)
                { sounds.SpeechOpeningSource.Play(); tempOneWayState = STATES.MAINPAGE; }
                // Escape on the main page shows the opaque image and quits the application.
                if (Input.GetKeyUp(KeyCode.Escape))
                {
                    resetTransisi();
                    Application.Quit();
                }
                // Spins the two main-page objects at 100 degrees per second about their y axes.
                uiMainpage.baling2.Rotate(0, Time.deltaTime * -100, 0);
                uiMainpage.kepalaBaling2.Rotate(0, Time.deltaTime * -100, 0);
                // Both mission and credit requests pass through FROM_MAINPAGE, which stops the
                // opening speech and then picks the target from the same ControlState.
                if (data.ControlState == STATES.TO_MISSION)
                {
                    SwitchStates(STATES.FROM_MAINPAGE);
                }
                if (data.ControlState == STATES.TO_CREDIT)
                {
                    SwitchStates(STATES.FROM_MAINPAGE);
                }
                break;
            case STATES.FROM_MAINPAGE:
                if (sounds.SpeechOpeningSource.isPlaying)
                { sounds.SpeechOpeningSource.Stop(); }
                if (data.ControlState == STATES.TO_MISSION)
                {
                    resetTransisi();
                    SwitchStates(STATES.TO_MISSION);
                }
                if (data.ControlState == STATES.TO_CREDIT)
                {
                    resetTransisi();
                    SwitchStates(STATES.TO_CREDIT);
                }
                break;
            case STATES.TO_CREDIT:
                sounds.CringSource.Play();
                SwitchStates(STATES.CREDIT);
                break;
            case STATES.CREDIT:
                showTransisi();
                uiMainpage.baling2.Rotate(0, Time.deltaTime * -100, 0);
                uiMainpage.kepalaBaling2.Rotate(0, Time.deltaTime * -100, 0);
                if (data.ControlState == STATES.TO_MAINPAGE)
                {
                    SwitchStates(STATES.FROM_CREDIT);
                }
                // Escape only writes the request. It takes effect on the next frame through the
                // TO_MAINPAGE check above.
                if (Input.GetKeyUp(KeyCode.Escape))
                {
                    data.ControlState = STATES.TO_MAINPAGE;
                }
                if (data.ControlState == STATES.TO_MENU)
                {
                    SwitchStates(STATES.FROM_CREDIT);
                }
                break;
            case STATES.FROM_CREDIT:
                if (data.ControlState == STATES.TO_MAINPAGE)
                {
                    resetTransisi();
                    SwitchStates(STATES.TO_MAINPAGE);
                }
                if (data.ControlState == STATES.TO_MENU)
                {
                    resetTransisi();
                    // Loads scene index 1.
                    Application.LoadLevel(1);
                }
                break;
            case STATES.TO_MISSION:
                sounds.CringSource.Play();
                // Mission speech starts only if the previous entry was not this one. The click cue
                // plays every time.
                if (tempOneWayState != STATES.TO_MISSION)
                { sounds.SpeechMissionSource.Play(); tempOneWayState = STATES.TO_MISSION; }
                SwitchStates(STATES.MISSION);
                break;
            case STATES.MISSION:
                showTransisi();
                if (Input.GetKeyUp(KeyCode.Escape))
                {
                    data.ControlState = STATES.TO_MAINPAGE;
                }
                if (data.ControlState == STATES.TO_MENU)
                {
                    SwitchStates(STATES.FROM_MISSION);
                }
                if (data.ControlState == STATES.TO_GAMEPLAY)
                {
                    SwitchStates(STATES.FROM_MISSION);
                }
                if (data.ControlState == STATES.TO_TUTORIAL)
                {
                    SwitchStates(STATES.FROM_MISSION);
                }
                uiMainpage.baling2.Rotate(0, Time.deltaTime * -100, 0);
                uiMainpage.kepalaBaling2.Rotate(0, Time.deltaTime * -100, 0);
                break;
            case STATES.FROM_MISSION:
                // Leaving the mission screen cuts off the mission speech whichever way the player
                // goes.
                if (sounds.SpeechMissionSource.isPlaying)
                { sounds.SpeechMissionSource.Stop(); }
                if (data.ControlState == STATES.TO_GAMEPLAY)
                {
                    resetTransisi();
                    SwitchStates(STATES.TO_GAMEPLAY);
                }
                if (data.ControlState == STATES.TO_TUTORIAL)
                {
                    resetTransisi();
                    SwitchStates(STATES.TO_TUTORIAL);
                }
                if (data.ControlState == STATES.TO_MENU)
                {
                    resetTransisi();
                    Application.LoadLevel(1);
                }
                break;
            case STATES.TO_TUTORIAL:
                SwitchStates(STATES.TUTORIAL);
                break;
            case STATES.TUTORIAL:
                showTransisi();
                if (data.ControlState == STATES.TO_GAMEPLAY)
                {
                    SwitchStates(STATES.FROM_TUTORIAL);
                }
                if (Input.GetKeyUp(KeyCode.Escape))
                {
                    data.ControlState = STATES.TO_MAINPAGE;
                }
                if (data.ControlState == STATES.TO_MENU)
                {
                    SwitchStates(STATES.FROM_TUTORIAL);
                }
                break;
            case STATES.FROM_TUTORIAL:
                if (data.ControlState == STATES.TO_GAMEPLAY)
                {
                    resetTransisi();
                    SwitchStates(STATES.TO_GAMEPLAY);
                }
                if (data.ControlState == STATES.TO_MENU)
                {
                    resetTransisi();
                    Application.LoadLevel(1);
                }
                break;
            case STATES.TO_GAMEPLAY:
                sounds.CringSource.Play();
                // Opening music stops when gameplay starts.
                if (sounds.musikOpeningSource.isPlaying)
                { sounds.musikOpeningSource.Stop(); }
                SwitchStates(STATES.GAMEPLAY);
                break;
            case STATES.GAMEPLAY:
                if (Input.GetKeyUp(KeyCode.Escape))
                {
                    data.ControlState = STATES.TO_MAINPAGE;
                }
                if (data.ControlState == STATES.TO_MENU)
                {
                    SwitchStates(STATES.FROM_GAMEPLAY);
                }
                // HUD and end checks run every gameplay frame. EndOfGameplay may set ControlState
                // to TO_RESULT, and the check below sees that request in the same frame.
                showTransisi();
                UIExternalUpdate();
                EndOfGameplay();
                if (data.ControlState == STATES.TO_RESULT)
                {
                    SwitchStates(STATES.FROM_GAMEPLAY);
                }
                break;
            case STATES.FROM_GAMEPLAY:
                if (data.ControlState == STATES.TO_RESULT)
                {
                    resetTransisi();
                    SwitchStates(STATES.TO_RESULT);
                }
                if (data.ControlState == STATES.TO_MENU)
                {
                    resetTransisi();
                    Application.LoadLevel(1);
                }
                break;
            case STATES.TO_RESULT:
                SwitchStates(STATES.RESULT);
                break;
            case STATES.RESULT:
                showTransisi();
                if (Input.GetKeyUp(KeyCode.Escape))
                {
                    data.ControlState = STATES.TO_MAINPAGE;
                }
                if (data.ControlState == STATES.TO_MENU)
                {
                    SwitchStates(STATES.FROM_RESULT);
                }
                break;
            case STATES.FROM_RESULT:
                // The result screen leaves only for the menu, through scene index 1.
                if (data.ControlState == STATES.TO_MENU)
                {
                    resetTransisi();
                    Application.LoadLevel(1);
                }
                break;
            default:

                break;
        }
    }

    // TO RESET AERO PLANE
    private void ReturnValue()
    {
        // Puts the static flight values back to their start values before loading scene 1.
        AeroplaneController.status = "...";
        AeroplaneController.timer = 0;
        AeroplaneController.messageWarning = string.Empty;
        SpeechATC.speechTakeoff = true;
        Application.LoadLevel(1);
    }

    void UIExternalUpdate()
    {
        float tempPitch;

        // The roll indicator turns opposite to the plane's z rotation.
        float tempRoll = -data.RotationPlane.z;
        uiGameplay.roll.localEulerAngles = new Vector3(0, 0, tempRoll);

        // Euler x comes in as 0–360, so values above 180 are mapped to negative angles: 350
        // becomes -10. The pitch ladder then moves 10 units per degree, -100 in that case.
        if (data.RotationPlane.x <= 180f)
        {
            tempPitch = data.RotationPlane.x;
        }
        else
        {
            tempPitch = -(360 - data.RotationPlane.x);
        }
        uiGameplay.pitch.localPosition = new Vector3(0, tempPitch * 10, 0);

        uiGameplay.compass.localEulerAngles = new Vector3(0, 0, data.RotationPlane.y);

        //Altimeter
        uiGameplay.txAltimeter.text = string.Format(" {0:0000}", plane.Altitude);
        // 36 degrees per step on each needle, negated. At altitude 3000 the thousands needle sits
        // at 3 × -36 = -108 degrees. At 3200 the hundreds needle sits at 200 / 100 × -36 = -72.
        float tmpAltMet = (plane.Altitude % 10000) / 1000 * -36;
        float tmpAltimeter = (plane.Altitude % 1000) / 100 * -36;
        uiGameplay.altimeter.localEulerAngles = new Vector3(0, 0, tmpAltimeter);
        uiGameplay.altimeterTens.localEulerAngles = new Vector3(0, 0, tmpAltMet);
        //Airspeed
        float tempAirSpeed = 332 - (plane.ForwardSpeed * 3);
        if (tempAirSpeed > 322f)
        {
            tempAirSpeed = 332f;
        }
        else
        {
            tempAirSpeed += 10;
        }
        uiGameplay.speed.localEulerAngles = new Vector3(0, 0, tempAirSpeed);

        // On the ground with brakes on, the indicator alternates red and magenta each time sin(6t)
        // changes sign, about every 0.52 s. oneWayBrakes limits each write to a change of look.
        if (data.IsOnGround)
        {
            if (data.Brakedown)
            {
                bool blinking = Mathf.Sin(Time.time * 6f) > 0;
                if (blinking)
                {
                    if (oneWayBrakes != 0)
                    {
                        uiGameplay.txBrakes.text = "Brakes On";
                        uiGameplay.brakes.color = Color.red;
                        oneWayBrakes = 0;
                    }
                }
                else
                {
                    if (oneWayBrakes != 1)
                    {
                        uiGameplay.brakes.color = Color.magenta;
                        uiGameplay.txBrakes.text = "Brakes On";
                        oneWayBrakes = 1;
                    }
                }
            }
            else
            {
                if (oneWayBrakes != 2)
                {
                    uiGameplay.brakes.color = Color.green;
                    uiGameplay.txBrakes.text = "Brakes Off";
                    oneWayBrakes = 2;
                }
            }
        }
        else
        {
            // While airborne the brake flag is forced off, so brakes never stay engaged after
            // leaving the ground.
            data.Brakedown = false;
            if (oneWayBrakes != 2)
            {
                uiGameplay.brakes.color = Color.green;
                uiGameplay.txBrakes.text = "Brakes Off";
                oneWayBrakes = 2;
            }
        }

        // The stick image tilts -30 degrees per unit of aileron. It scales with elevator: -1 gives
        // 0.8, 0 gives 0.7 and 1 gives 0.6. Rotation and scale ease toward these targets with Lerp
        // factors of 5 and 10 times the frame time.
        float tempRoll2 = data.Aileron * -30f;
        float tempScale = 0.8f + (0.2f * ((data.Elevator + 1f) / -2f));
        uiGameplay.stir.transform.rotation = Quaternion.Lerp(uiGameplay.stir.transform.rotation, Quaternion.Euler(new Vector3(0, 0, tempRoll2)), Time.deltaTime * 5);

        uiGameplay.stir.transform.localScale = Vector3.Lerp(uiGameplay.stir.transform.localScale, new Vector3(tempScale, tempScale, tempScale), Time.deltaTime * 10f);

        uiGameplay.txPoint.text = "Point: " + AeroplaneController.point;

        // Both the running timer and the target are whole seconds shown as mm:ss.
        uiGameplay.txTimer.text = "Time Now   : " + converterTotSecondToTime(AeroplaneController.timer);
        uiGameplay.txTimeTarget.text = "Time Target: " + converterTotSecondToTime(timeTarget);

        txWarning.text = AeroplaneController.messageWarning;
    }

    /// <summary>
    /// Checked every gameplay frame in priority order: time out, then mission complete, then crash.
    /// Each ending fills the result texts, starts its sound unless it is already playing, and
    /// requests TO_RESULT.
    /// </summary>
    void EndOfGameplay()
    {
        // The timer must be strictly above the target, so at exactly timeTarget the mission can
        // still complete, with a bonus of 0.
        if (AeroplaneController.timer > timeTarget)
        {
            txWarning.text = string.Empty;
            uiResult.txTitleResult.text = "Sorry, Time Out.";
            uiResult.txMission.text = "Mission Fails";
            uiResult.txScore.text = string.Empty + AeroplaneController.point;
            uiResult.txBonusTime.text = "0";
            uiResult.txTotalScore.text = string.Empty + AeroplaneController.point;
            if (!sounds.missionFailsSource.isPlaying)
            { sounds.missionFailsSource.Play(); }
            data.ControlState = STATES.TO_RESULT;
        }
        else if (data.IsMissionComplate)
        {
            txWarning.text = string.Empty;
            uiResult.txTitleResult.text = "Congratulations";
            uiResult.txMission.text = "Mission Accomplished";
            uiResult.txScore.text = string.Empty + AeroplaneController.point;
            // The bonus is 10 points per second left. With target 300 and timer 240 it is 600, and
            // the total is point + 600. Late or equal finishes show 0 bonus.
            int sec = (timeTarget - AeroplaneController.timer) * 10;
            if (sec > 0)
            {
                uiResult.txBonusTime.text = string.Empty + sec;
            }
            else
            {
                uiResult.txBonusTime.text = "0";
                sec = 0;
            }

            int sum = AeroplaneController.point + sec;
            uiResult.txTotalScore.text = string.Empty + sum;

            if (!sounds.missionAccomplishedSource.isPlaying)
            { sounds.missionAccomplishedSource.Play(); }
            data.ControlState = STATES.TO_RESULT;
        }
        else if (data.IsTotalCrash)
        {
            txWarning.text = string.Empty;
            uiResult.txTitleResult.text = "Sorry, You Lost..";
            uiResult.txMission.text = "Mission Fails";
            uiResult.txScore.text = string.Empty + AeroplaneController.point;
            uiResult.txBonusTime.text = "0";
            uiResult.txTotalScore.text = string.Empty + AeroplaneController.point;

            if (!sounds.missionFailsSource.isPlaying)
            { sounds.missionFailsSource.Play(); }
            data.ControlState = STATES.TO_RESULT;
        }
        else
        {
            // Ongoing play keeps the mission line on the result panel empty.
            uiResult.txMission.text = string.Empty;
        }
    }

    /// <summary>
    /// The rotation camera turns at 10 degrees per second. After a total crash, the follow camera's
    /// AutoCam and ProtectCameraFromWallClip components are disabled, again on every following
    /// frame.
    /// </summary>
    void CamUpdate()
    {
        switch (data.CamState)
        {
            case STATES_CAM.ROTATION:
                uiCam.camRotation.transform.Rotate(0, Time.deltaTime * 10, 0);
                break;
            case STATES_CAM.FOLLOW:
                if (data.IsTotalCrash)
                {
                    uiCam.camFollow.GetComponent<ProtectCameraFromWallClip>().enabled = false;
                    uiCam.camFollow.GetComponent<AutoCam>().enabled = false;
                }
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// Formats seconds as mm:ss and drops whole hours. For 3725: 3725 % 3600 = 125, which shows as
    /// 02:05.
    /// </summary>
    string converterTotSecondToTime(int TotSecond)
    {
        int totScnd = TotSecond % 3600 % 60;
        int minute = (TotSecond % 3600) / 60;
        return string.Format("{0:00}", minute) + ":" + string.Format("{0:00}", totScnd);
    }
}
