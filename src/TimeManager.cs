/*
 * Runs the level countdown. Start finds the TimerText object, positions and sizes it, then calls
 * ResetTimer, which picks the time limit from the "Level" pref that LevelSelection saves. OnGUI
 * subtracts frame time on each repaint unless the "HelpShowing" pref is "true", and writes the
 * remaining time as mm:ss into TimerText and the static text. When time runs out it clamps to zero
 * and stops counting. Most of the state is static, so other scripts can read it without a
 * reference.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour
{

    public static TimeManager instance;
    public GUISkin TimeSkin;
    public GameObject GameM;

    public static bool isnotReset = true;
    GUIText TimerText;
    public static bool LevelFailed;

    public static float startTime;
    public static float restSeconds;
    public static int roundedRestSeconds;

    int displaySeconds;
    int displayMinutes;
    int countDownSeconds;
    public static string text;

    Font myFont;

    bool start;

    float timePos;
    GUIStyle myStyle = new GUIStyle();
    public static float guiTime;
    bool timerfalse = false;
    bool oneMinuteTold;

    // Use this for initialization
    void Start()
    {
        LevelFailed = false;
        // Gives other scripts a static handle to the latest TimeManager.
        instance = this;
        ControlFontSize(TimeSkin);
        // Requires a scene object named "TimerText" that has a GUIText.
        TimerText = GameObject.Find("TimerText").guiText;
        if(GameM.activeInHierarchy)
        {
        TimerText.transform.position = new Vector3(0.77f, 0.935f,2);

        }
        else
        {
            TimerText.transform.position = new Vector3(0.84f, 0.953f, 2);
        }

        // The font is 3% of screen width, for example 38 on a 1280-wide screen.
        TimerText.fontSize = Mathf.RoundToInt(Screen.width * 0.03f);
        ResetTimer();
    }
    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Levels 1 to 15 each get a fixed limit in seconds. Any other value, including a missing pref
    /// (0), gets 320.
    /// </summary>
    public static void ResetTimer()
    {
            startTime = Time.time;

            switch(PlayerPrefs.GetInt("Level"))
            {
            case 1 :
            guiTime = 120;
            break;
            case 2 :
            guiTime = 60;
			break;
            case 3 :
            guiTime = 90;
            break;
            case 4 :
            guiTime = 75;
            break;
            case 5 :
            guiTime = 135;
            break;
            case 6:
            guiTime = 120;
            break;
            case 7 :
            guiTime = 140;
            break;
            case 8 :
            guiTime = 130;
            break;
            case 9:
            guiTime = 150;
            break;
            case 10 :
            guiTime = 140;
            break;
            case 11:
            guiTime = 165;
            break;
            case 12 :
            guiTime = 155;
            break;
            case 13:
            guiTime = 180;
            break;
            case 14 :
            guiTime = 230;
            break;
            case 15:
            guiTime = 245;
            break;
            default :
                guiTime = 320;
            break;
        }
    }

    void IncreaseTime()
    {
        // Adds ten seconds to the remaining time.
        guiTime += 10;
    }

    public string GetTime()
    {
        return text;
    }

    public float GetTimeFloat()
    {
        return guiTime;
    }

    void TimerFalse()
    {
        // Freezes the countdown; OnGUI stops updating the text.
        timerfalse = true;
    }


    void OnGUI()
    {
        GUI.skin = TimeSkin;

        if (!timerfalse && PlayerPrefs.GetString("HelpShowing") != "true" )
        {



            // OnGUI runs once per GUI event, several times a frame, so the countdown steps only on
            // the frame's one repaint.
            if (Event.current.type == EventType.Repaint)
                guiTime -= Time.deltaTime;
           
            // countDownSeconds is only ever 0, so restSeconds is the negative of the time left.
            restSeconds = countDownSeconds - guiTime;
            // Told once, when a minute or less is left.
            if(restSeconds >= -60 && !oneMinuteTold)
            {
                oneMinuteTold = true;
                print("One Minute Left");
            }
            // Ceiling of a negative value rounds the time left down. For example, 75.4 seconds
            // left gives -75.4, then -75, which displays as 01:15.
            roundedRestSeconds = Mathf.CeilToInt(restSeconds);
            // C# division and remainder truncate toward zero, so -75 gives -1 and -15, and Abs
            // turns them into 1 and 15.
            displaySeconds = Mathf.Abs(roundedRestSeconds % 60);
            displayMinutes = Mathf.Abs(roundedRestSeconds / 60);

            GUI.color = Color.white;
            text = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
            GUI.skin.label.fontSize = 18;

            TimerText.text = text;
            if (guiTime <= 0)
            {
                countDownSeconds = 0;
                restSeconds = 0;
                guiTime = 0;
                
                // Stops later OnGUI calls from updating, so the text keeps its last value.
                timerfalse = true;
                PlayerPrefs.SetInt("Attack", 0);
            }
        }
    }

    void ControlFontSize(GUISkin gSkin)
    {
    }
}
