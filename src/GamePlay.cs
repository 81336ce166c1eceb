/*
 * Runs one level of play. Start reads the LevelNumber preference and uses it to set the target
 * score, countdown, briefing text, spawn point, level object and visible action buttons; level 1
 * runs as a guided tutorial. Each frame, Update ticks the timer, copies health into the slider,
 * shows or hides combat buttons by grounded state, and shows panels according to the Pnl string.
 * Button handlers and the GameOver and LevelComplete coroutines change Pnl. Losing or reaching the
 * target score starts a three-second coroutine that switches Pnl; Update's Complete or Fail case
 * then adds Score to the saved TotalCash once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Facebook.Unity;
using Firebase.Analytics;

public class GamePlay : MonoBehaviour
{
    /// <summary>
    /// Update's DelayingPanel2 shows Des1 three seconds after the enemy trigger, and Ok1 hides it;
    /// DelayingPanel shows Des2 after level one's score reaches 60, and Ok2 hides it.
    /// </summary>
    public GameObject Des1;
    public GameObject Des2;
    public Image shieldattackfilled;
    /// <summary>
    /// Set by the For... button handlers: true only if the handler ran while IsItLevelOne was true,
    /// false otherwise.
    /// </summary>
    bool punching;
    bool kicking;
    bool shielattacking;
    bool defending;

    public GameObject transformShield;

    public AudioClip ParticleSound;

    public Text MainTextTut;

    public GameObject ForLevelOneCamera;
    public GameObject instructionforlevel1;
    public GameObject TrackPAdGameObj;
    public GameObject tut1;
    public GameObject tut2;

    public GameObject MainTutorialObj;

    /// <summary>
    /// Set in Start from LevelNumber. While true, Update pins the player's HP to 20 and leaves the
    /// combat buttons to the tutorial steps instead of to the grounded state.
    /// </summary>
    public bool IsItLevelOne;
    public GameObject GamePnl, NextButton ,ForLevelOneEnemy;
    /// <summary>
    /// Guards DelayingPanel so it starts only once after the level one score passes 60, even though
    /// that check runs every frame.
    /// </summary>
    public bool onetime;

    public bool FlyBool, JumpBool, SprintBool, PunchBool, KickBool;
    public GameObject LeftFootFlame, RightFootFlame;

    public GameObject LoadingPnl, CompletePnl, FailPnl, PausePnl, RatePnl, DesPnl;

    public GameObject Player;
    public GameObject[] PlayerPoints;
    /// <summary>
    /// Static, so it is reset to 0 in Start. Each frame it is compared with TargetCash, and it is
    /// added to the saved TotalCash on completion or failure.
    /// </summary>
    public static int Score;

    /// <summary>
    /// Seconds left, set per level in Start. A LevelNumber outside 1 to 20 leaves it at 0, so the
    /// first Update takes the losing branch.
    /// </summary>
    public float Timer;
    public Text TimerText, TutorialText, ScoreText, DiscriptionText;

    public HealthSystem Health;
    public Slider sliderH;
    public AudioClip TorusSound;

    public GameObject TutorialButton;

    public Text LevelCashText, Levelfailcashtext;
    public GameObject TutorialPnl;
    public int TotalEnemy,Level;
    /// <summary>
    /// Name of the panel Update should show. It stays null until a handler or coroutine sets it; a
    /// null or "RatePnl" value matches no case, so panels keep their current state.
    /// </summary>
    private string Pnl;
    private Text TimeText;
    /// <summary>
    /// True from Start until GameOver has been started, so the losing branch starts that coroutine
    /// only once.
    /// </summary>
    private bool DeathPlayer;
    /// <summary>
    /// Score needed to win, set per level in Start; it stays 0 for an unmatched LevelNumber.
    /// </summary>
    private int TargetCash,LevelCash,failCash;
    public Text TotalCashText, TotalfailText;
    /// <summary>
    /// Static flag: Start clears it, and Next sets it just before loading the Menu scene.
    /// </summary>
    public static bool NextButtonClicked;
    public AudioSource Gamesource;
    public AudioSource ButtonSoundSource;
    public AudioClip SoundClick;
    public GameObject L1, L2, L3, L4, L5, L6, L7, L8, L9, L10, L11, L12, L13, L14, L15, L16, L17, L18, L19, L20;
    public AudioClip Levelcomp, LevelFail;
    /// <summary>
    /// boolCmp and boolFail start true and are cleared after their one payout; boolWin starts false
    /// and is set once LevelComplete has been started.
    /// </summary>
    bool boolCmp, boolFail, boolWin;
    public GameObject Run, Map, Kick, Punch, Fly, flyDes;
    private MoveBehaviour moveBehaviourScript;
    /// <summary>
    /// Static handle to the instance whose Start ran most recently.
    /// </summary>
    public static GamePlay manager;
    public string DEs;
    private int totalcash;
    // Buttons
    public GameObject Joysticks;
    public GameObject DefedBuutonn;
    public GameObject shielattackingButton;
    public GameObject pausebtn;
    public GameObject healthui;
    public GameObject tutorialPanel;
    void Start()
    {
        // The Complete, Fail, Pause and rating states freeze time, and Menu loads a scene without
        // unfreezing it, so each level starts by restoring normal speed.
        Time.timeScale = 1;

        // PlayerPrefs.GetFloat returns 0 for a missing key, so both sources stay silent until
        // volumes have been saved.
        Gamesource.volume= PlayerPrefs.GetFloat("MusicVolume");
        ButtonSoundSource.volume= PlayerPrefs.GetFloat("SoundVolume");

        // Written every time a level scene starts, whichever level it is.
        PlayerPrefs.SetInt("Tutorial", 1);
        manager = this;
        DesPnl.gameObject.SetActive(true);
        NextButtonClicked = false;
        DeathPlayer = true;
        sliderH.value = Health.CurrentHp;
        boolCmp = true;
        boolFail = true;
        // FindObjectOfType returns the first active MoveBehaviour in the scene, or null if there
        // is none.
        moveBehaviourScript = FindObjectOfType<MoveBehaviour>();
        // If it is a normal level
        Score = 0;
        Timer = 00;
        // Every level except 1 gets the full HUD: pause, health, defend and shield buttons, track
        // pad and joysticks. This branch also hides the tutorial objects and disables the
        // IndicatorScript on this object. Level 1 keeps the scene's own settings for these
        // objects.
        if (PlayerPrefs.GetInt("LevelNumber") != 1)
        {
            this.gameObject.GetComponent<IndicatorScript>().enabled = false;
            pausebtn.SetActive(true);
            healthui.SetActive(true);
            tut1.SetActive(false);
            tut2.SetActive(false);
            tutorialPanel.SetActive(false);
            DefedBuutonn.SetActive(true);
            shielattackingButton.SetActive(true);
            TrackPAdGameObj.SetActive(true);
            instructionforlevel1.SetActive(false);
            Joysticks.SetActive(true);


            IsItLevelOne = false;
            Run.SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            // Tutorial level: 640 seconds and a target of 100. Fly, Kick and Punch start hidden;
            // Update reveals Punch after the enemy trigger, and Ok2 reveals Fly.
            instructionforlevel1.SetActive(true);
            Debug.Log("in levelno1");
            MainTutorialObj.SetActive(true);
            IsItLevelOne = true;
            Timer = 640;
            TargetCash = 100;
            DEs = "Hello Super Hero Captain , You have to complete three tasks";

            DiscriptionText.text = DEs;
            // Hide Fly Button
            Fly.SetActive(false);
            Kick.SetActive(false);
            Punch.SetActive(false);
            // Set Positions
            Player.transform.position = PlayerPoints[0].transform.position;
            Player.transform.rotation = PlayerPoints[0].transform.rotation;
            L1.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            // Levels 2 to 20 repeat one pattern: target and timer, briefing text, spawn at
            // PlayerPoints[LevelNumber - 1], and activate the matching L object. Level 2 is the
            // only one that hides Fly. Example: level 6 sets TargetCash 150, Timer 210 and spawns
            // at PlayerPoints[5].
            MainTutorialObj.SetActive(false);
            Fly.SetActive(false);
            TargetCash = 90;
            Timer = 240;
            DEs = "Hero, we believe in your super fighting skills fight with 3 dangerous enemies to clear this level.";
            DiscriptionText.text = DEs;
            // Set Positions
            Player.transform.position = PlayerPoints[1].transform.position;
            Player.transform.rotation = PlayerPoints[1].transform.rotation;
            L2.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            TargetCash = 240;
            Timer = 240;
            Fly.gameObject.SetActive(true);
            Run.SetActive(true);
            DEs = "Flying is best ability of Super Hero Captain , Show your flying skills by moving through the points over city to complete this awesome level";
            DiscriptionText.text = DEs;
            // Set Positions
            Player.transform.position = PlayerPoints[2].transform.position;
            Player.transform.rotation = PlayerPoints[2].transform.rotation;
            L3.gameObject.SetActive(true);
            flyDes.gameObject.SetActive(true);
            MainTutorialObj.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {
            MainTutorialObj.SetActive(false);
            TargetCash = 120; Timer = 240;
            Fly.gameObject.SetActive(true);
            DEs = "Flying is best ability of Super Hero Captain , Show your flying skills by moving through the rings";
            DiscriptionText.text = DEs;
            // Set Positions
            Player.transform.position = PlayerPoints[3].transform.position;
            Player.transform.rotation = PlayerPoints[3].transform.rotation;
            L4.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            MainTutorialObj.SetActive(false);
            Run.SetActive(true);
            TargetCash = 60;
            DEs = " Hero, we have an emergency somewhere in the city, please rescue the citizen to hospital immediately";
            DiscriptionText.text = DEs; Timer = 240;
            Fly.gameObject.SetActive(true);
            // Set Positions
            Player.transform.position = PlayerPoints[4].transform.position;
            Player.transform.rotation = PlayerPoints[4].transform.rotation;
            L5.gameObject.SetActive(true);
          
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            MainTutorialObj.SetActive(false);
            TargetCash = 150; Timer = 210;
            Fly.gameObject.SetActive(true);
            DEs = " City police is calling for support. Hero, we need you to help them out against gangsters.";
            DiscriptionText.text = DEs;
            // Set Positions
            Player.transform.position = PlayerPoints[5].transform.position;
            Player.transform.rotation = PlayerPoints[5].transform.rotation;
            L6.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
            TargetCash = 180;
            MainTutorialObj.SetActive(false);
            DEs = " Hero, its your duty to fly around the city and fight with criminals to provide safety";
            DiscriptionText.text = DEs;
            Timer = 210;
            // Set Positions
            Fly.gameObject.SetActive(true);
            Player.transform.position = PlayerPoints[6].transform.position;
            Player.transform.rotation = PlayerPoints[6].transform.rotation;
            L7.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {
            TargetCash = 150;
            Timer = 210;
            DEs = "Gangster Boss is continuously making trouble in the city. Hero, teach them a lesson by fighting with them and taking them down";
            DiscriptionText.text = DEs;
            Fly.gameObject.SetActive(true);
            // Set Positions
            Player.transform.position = PlayerPoints[7].transform.position;
            Player.transform.rotation = PlayerPoints[7].transform.rotation;
            MainTutorialObj.SetActive(false);
            L8.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {
            DEs = "Hero, your task to complete this level is to rescue the citizen and fight with gangster boss";
            DiscriptionText.text = DEs;
            TargetCash = 210; Timer = 210;
            Fly.gameObject.SetActive(true);
            // Set Positions
            Player.transform.position = PlayerPoints[8].transform.position;
            MainTutorialObj.SetActive(false);
            Player.transform.rotation = PlayerPoints[8].transform.rotation;
            L9.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {
            DEs = "Lets have a final fight with Criminals in the given time to complete this super fighting mission";
            DiscriptionText.text = DEs;
            TargetCash = 300; Timer = 300;
            Fly.gameObject.SetActive(true);
            // Set Positions
            Player.transform.position = PlayerPoints[9].transform.position;
            MainTutorialObj.SetActive(false);
            Player.transform.rotation = PlayerPoints[9].transform.rotation;
            L10.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            DEs = "Flying is best ability of Super Hero Captain , Show your flying skills by moving through the Rings";
            DiscriptionText.text = DEs;
            MainTutorialObj.SetActive(false);
            TargetCash = 360;
            Timer = 400;
            // Show Fly Button
            Fly.gameObject.SetActive(true);
            // Set Positions
            Player.transform.position = PlayerPoints[10].transform.position;
            Player.transform.rotation = PlayerPoints[10].transform.rotation;
            L11.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            DEs = "Hello Super Hero Captain , your task is to fight with Criminals to clear this level";
            DiscriptionText.text = DEs;
            TargetCash = 240; Timer = 400;
            Fly.gameObject.SetActive(true);
            MainTutorialObj.SetActive(false);
            // Set Positions
            Player.transform.position = PlayerPoints[11].transform.position;
            Player.transform.rotation = PlayerPoints[11].transform.rotation;
            L12.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            DEs = "Flying is best ability of Super Hero Captain , Show your flying skills by moving through the Rings";
            DiscriptionText.text = DEs;
            TargetCash = 540; Timer = 400;
            // Show Fly Button
            Fly.gameObject.SetActive(true);
            // Set Positions
            Player.transform.position = PlayerPoints[12].transform.position;
            MainTutorialObj.SetActive(false);
            Player.transform.rotation = PlayerPoints[12].transform.rotation;
            L13.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {
            DEs = "Hello Super Hero Captain , your task is to fight with enemies to clear this level";
            DiscriptionText.text = DEs;
            TargetCash = 300; Timer = 400;
            Fly.gameObject.SetActive(true);
            MainTutorialObj.SetActive(false);
            // Set Positions
            Player.transform.position = PlayerPoints[13].transform.position;
            Player.transform.rotation = PlayerPoints[13].transform.rotation;
            L14.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {
            DEs = " City police is calling for support. Hero, We need you to help them out against gangsters";
            DiscriptionText.text = DEs;
            TargetCash = 210; Timer = 400;
            MainTutorialObj.SetActive(false);
            Fly.gameObject.SetActive(true);
            // Set Positions
            Player.transform.position = PlayerPoints[14].transform.position;
            Player.transform.rotation = PlayerPoints[14].transform.rotation;
            L15.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {
            TargetCash = 720; Timer = 300;
            MainTutorialObj.SetActive(false);
            Fly.gameObject.SetActive(true);
            DEs = " Flying is best ability of Super Hero Captain , Show your flying skills by moving through the points over city to complete this awesome level";
            DiscriptionText.text = DEs;
            // Set Positions
            Player.transform.position = PlayerPoints[15].transform.position;
            Player.transform.rotation = PlayerPoints[15].transform.rotation;
            L16.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 17)
        {
            Fly.gameObject.SetActive(true);
            DEs = " Hero, we have an emergency somewhere in the city, please rescue the citizen to hospital immediately";
            DiscriptionText.text = DEs;
            TargetCash = 270; Timer = 400;
            Fly.gameObject.SetActive(true);
            MainTutorialObj.SetActive(false);
            // Set Positions
            Player.transform.position = PlayerPoints[16].transform.position;
            Player.transform.rotation = PlayerPoints[16].transform.rotation;
            L17.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            DEs = " Hero, we believe in your super fighting skills fight with  dangerous enemies to clear this level";
            DiscriptionText.text = DEs;
            TargetCash = 300; Timer = 400;
            Fly.gameObject.SetActive(true);
            MainTutorialObj.SetActive(false);
            // Set Positions
            Player.transform.position = PlayerPoints[17].transform.position;
            Player.transform.rotation = PlayerPoints[17].transform.rotation;
            L18.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {
            DEs = "Gangster Boss is continuously making trouble in the city. Hero, teach them a lesson by fighting with them and taking them down";
            DiscriptionText.text = DEs;
            TargetCash = 150; Timer = 400;
            Fly.gameObject.SetActive(true);
            MainTutorialObj.SetActive(false);
            // Set Positions
            Player.transform.position = PlayerPoints[18].transform.position;
            Player.transform.rotation = PlayerPoints[18].transform.rotation;
            L19.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {
            DEs = " Flying is best ability of Super Hero Captain , Show your flying skills by moving through the points over city to complete this awesome level";
            DiscriptionText.text = DEs;
            TargetCash = 870; Timer = 400;
            Fly.gameObject.SetActive(true);
            MainTutorialObj.SetActive(false);
            // Set Positions
            Player.transform.position = PlayerPoints[19].transform.position;
            Player.transform.rotation = PlayerPoints[19].transform.rotation;
            L20.gameObject.SetActive(true);
        }

    }
    public void AnalyticsLevelup(int LevelNo,string LevelName,float Time)
    {
        // Logs the Firebase level-up event with the level number, a level name, and a custom "Time
        // Spend" value taken from the Time argument.
        FirebaseAnalytics.LogEvent(FirebaseAnalytics.EventLevelUp,
        new Parameter(FirebaseAnalytics.ParameterLevel, LevelNo),
        new Parameter(FirebaseAnalytics.ParameterItemName, LevelName),
        new Parameter("Time Spend",Time)
      );
    }
    IEnumerator DelayingPanel()
    {
        // WaitForSeconds counts scaled time, so while timeScale is 0 this delay does not advance.
        yield return new WaitForSeconds(3.6f);
        Des2.SetActive(true);
    }
    IEnumerator DelayingPanel2()
    {
        // Started when the enemy trigger flag is seen; shows Des1 three scaled seconds later.
        yield return new WaitForSeconds(3f);
        Des1.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        if (IsItLevelOne)
        {
            // Overwrites the player's HealthSystem HP with 20 every frame, so damage taken during
            // the tutorial does not accumulate.
            Player.GetComponent<HealthSystem>().CurrentHp = 20;
        }
        // OnTriggerSCript.ActiveEenmy is a static flag that this block consumes. Resetting it to
        // false means each time the flag is raised triggers the reveal once: the enemy, the Punch
        // button and Des1 after a delay.
        if (OnTriggerSCript.ActiveEenmy)
        {
            Debug.Log("in active enmy");
            MainTutorialObj.SetActive(false);
            tut1.SetActive(false);
            Punch.SetActive(true);
            StartCoroutine("DelayingPanel2");
            ForLevelOneEnemy.SetActive(true);
            OnTriggerSCript.ActiveEenmy = false;

        }
        if (IsItLevelOne)
        {
            // Once the tutorial score reaches 60, the combat buttons are hidden again every frame,
            // and the onetime guard starts DelayingPanel a single time.
            if (Score >= 60)
            {
                Debug.Log("in levelone health stop");
                DefedBuutonn.SetActive(false);
                shielattackingButton.SetActive(false);
                Punch.SetActive(false);
                Kick.SetActive(false);
            if(!onetime)
            {
                StartCoroutine("DelayingPanel");
                onetime = true;
            }

            }
        }

        Debug.Log("score is" + Score);
        Debug.Log("Tcash is" + TargetCash);
        Debug.Log("TcashSmall is" + totalcash);
        // Outside level one, the two complementary checks make the combat buttons follow
        // isGrounded each frame: shown on the ground, hidden in the air.
        if (Player.GetComponent<PlayerCombat>().isGrounded && !IsItLevelOne )
        {
            Debug.Log("in if ground");
            Punch.SetActive(true);
            Kick.SetActive(true);
            DefedBuutonn.SetActive(true);
            shielattackingButton.SetActive(true);
        }
        if (!Player.GetComponent<PlayerCombat>().isGrounded && !IsItLevelOne)
        {
            Debug.Log("in elseof ground");
            Punch.SetActive(false);
            Kick.SetActive(false);
            DefedBuutonn.SetActive(false);
            shielattackingButton.SetActive(false);

        }
        // The losing check below reads the slider, so copying HP here makes it test this frame's
        // health.
        sliderH.value = Health.CurrentHp;
        // Timer counts down in scaled seconds, so pausing stops it, and stops at zero.
        Timer = Mathf.Max(Timer - Time.deltaTime, 0);
        // Example: Timer 125.4 gives minutes 2 and seconds 5, shown as " 02 : 05"; 119.7 shows
        // " 01 : 59".
        float minutes = Mathf.Floor(Timer / 60);
        float seconds = Mathf.Floor(Timer % 60);
        TimerText.text = " " + minutes.ToString("00") + " : " + seconds.ToString("00");
        // Applies the requested panel every frame. The GamePnl case also restores timeScale 1,
        // which is how the 0 set by Resume gets replaced on the next Update. The LoadingPnl and
        // PausePnl cases leave RatePnl as it is.
        switch (Pnl)
        {
            case "GamePnl":
                {
                    Time.timeScale = 1;
                    GamePnl.gameObject.SetActive(true);
                    LoadingPnl.gameObject.SetActive(false);
                    CompletePnl.gameObject.SetActive(false);
                    FailPnl.gameObject.SetActive(false);
                    PausePnl.gameObject.SetActive(false);
                    RatePnl.gameObject.SetActive(false);
                }
                break;
            case "LoadingPnl":
                {
                    GamePnl.gameObject.SetActive(false);
                    LoadingPnl.gameObject.SetActive(true);
                    CompletePnl.gameObject.SetActive(false);
                    FailPnl.gameObject.SetActive(false);
                    PausePnl.gameObject.SetActive(false);
                }
                break;
            case "CompletePnl":
                {
                    Time.timeScale = 0;
                    // boolCmp limits the payout and completion sound to the first frame of this
                    // case. The totals text is rebuilt every frame from the saved value.
                    if (boolCmp)
                    {
                        PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + Score);
                        LevelComp();
                        boolCmp = false;
                    }
                    GamePnl.gameObject.SetActive(false);
                    LoadingPnl.gameObject.SetActive(false);
                    CompletePnl.gameObject.SetActive(true);
                    FailPnl.gameObject.SetActive(false);
                    PausePnl.gameObject.SetActive(false);
                    TotalCashText.text = "TotalCash : " + (PlayerPrefs.GetInt("TotalCash"));
                    LevelCashText.text = " LevelCash : " + Score;
                    RatePnl.gameObject.SetActive(false);
                  
                }
                break;
            case "FailPnl":
                {
                    Time.timeScale = 0;
                    // Failure also pays out Score once. Example: TotalCash 500 and Score 40 store
                    // 540, and the panel shows "TotalCash : 540" and "LevelCash : 40".
                    if (boolFail)
                    {
                        PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + Score);
                        Levelfail();
                        boolFail = false;
                    }
                    GamePnl.gameObject.SetActive(false);
                    LoadingPnl.gameObject.SetActive(false);
                    CompletePnl.gameObject.SetActive(false);
                    FailPnl.gameObject.SetActive(true);
                    PausePnl.gameObject.SetActive(false);
                    RatePnl.gameObject.SetActive(false);
                    TotalfailText.text = "TotalCash : " + (PlayerPrefs.GetInt("TotalCash"));
                    Levelfailcashtext.text = "LevelCash : " + Score;

                }
                break;
            case "PausePnl":
                {
                    Time.timeScale = 0;
                    GamePnl.gameObject.SetActive(false);
                    LoadingPnl.gameObject.SetActive(false);
                    CompletePnl.gameObject.SetActive(false);
                    FailPnl.gameObject.SetActive(false);
                    PausePnl.gameObject.SetActive(true);
                }
                break;
        }
        // Losing is checked before winning, so a frame where health hits zero or time runs out
        // never completes the level even if Score has reached TargetCash.
        if (sliderH.value <= 0 || Timer < 1)
        {
            // DeathPlayer starts GameOver once; boolFail makes sure the payout and fail sound run
            // only once.
            if (DeathPlayer)
            {
                // GameOver waits three seconds and then switches Pnl to FailPnl; Update's Fail
                // case then pays out.
                StartCoroutine(GameOver());
                DeathPlayer = false;
            }
        }
        else if (Score>=TargetCash)
        {
            // LevelComplete starts once, on the first frame the target is met.
            if (!boolWin)
            {
                // LevelComplete waits three seconds, then chooses the rating prompt or the
                // Complete panel.
                StartCoroutine(LevelComplete());
                boolWin = true;
            }
            // The unlock counter advances only while it equals the level being played, so
            // replaying an earlier level adds nothing. Example: counter 3 on level 3 becomes 4 on
            // the first winning frame; after that 4 ≠ 3 and the check stays false.
            if(PlayerPrefs.GetInt("ToatalUnlockLevels")== PlayerPrefs.GetInt("LevelNumber"))
            PlayerPrefs.SetInt("ToatalUnlockLevels", PlayerPrefs.GetInt("ToatalUnlockLevels")+1);
        }
        // Once the level is cleared and its Complete panel shows, this writes the unlock key for
        // the level after MenuManager.LevelNo; it only covers LevelNo 1 to 14.
        if (Pnl != "CompletePnl")
            return;
        // Runs again every frame the Complete panel stays up, rewriting the same value. Example:
        // LevelNo 5 sets "level6" to 1.
        if (MenuManager.LevelNo == 1)
        {
            PlayerPrefs.SetInt("level2", 1);
        }
        else if (MenuManager.LevelNo == 2)
        {
            PlayerPrefs.SetInt("level3", 1);
        }
        else if (MenuManager.LevelNo == 3)
        {
            PlayerPrefs.SetInt("level4", 1);
        }
        else if (MenuManager.LevelNo == 4)
        {
            PlayerPrefs.SetInt("level5", 1);
        }
        else if (MenuManager.LevelNo == 5)
        {
            PlayerPrefs.SetInt("level6", 1);
        }
        else if (MenuManager.LevelNo == 6)
        {
            PlayerPrefs.SetInt("level7", 1);
        }
        else if (MenuManager.LevelNo == 7)
        {
            PlayerPrefs.SetInt("level8", 1);
        }
        else if (MenuManager.LevelNo == 8)
        {
            PlayerPrefs.SetInt("level9", 1);
        }
        else if (MenuManager.LevelNo == 9)
        {
            PlayerPrefs.SetInt("level10", 1);
        }
        else if (MenuManager.LevelNo == 10)
        {
            PlayerPrefs.SetInt("level11", 1);
        }
        else if (MenuManager.LevelNo == 11)
        {
            PlayerPrefs.SetInt("level12", 1);
        }
        else if (MenuManager.LevelNo == 12)
        {
            PlayerPrefs.SetInt("level13", 1);
        }
        else if (MenuManager.LevelNo == 13)
        {
            PlayerPrefs.SetInt("level14", 1);
        }
        else if (MenuManager.LevelNo == 14)
        {
            PlayerPrefs.SetInt("level15", 1);
        }


    }
    public void GokuAd()
    {
        // Plays the click sound, then hands a store page link to Application.OpenURL; CarAD does
        // the same with a different link.
        ButtonSoundSource.clip = SoundClick;
        ButtonSoundSource.PlayOneShot(SoundClick);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.herofighting");
    }
    public void CarAD()
    {
        ButtonSoundSource.clip = SoundClick;
        ButtonSoundSource.PlayOneShot(SoundClick);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.carracing");
    }

    public void pause()
    {
        ButtonSoundSource.clip = SoundClick;
        ButtonSoundSource.PlayOneShot(SoundClick);
        // Hands off to the ads manager, then requests the pause panel; Update's PausePnl case
        // freezes time from the next frame.
        AdsManager.Instance.PauseAndExitNoButtonFnWithoutChartboost();
        Pnl = "PausePnl";
    }
    public void Desok()
    {
        // Closes the briefing panel that Start opens, restores normal speed, and on level 1 brings
        // the main tutorial back.
        ButtonSoundSource.clip = SoundClick;
        ButtonSoundSource.PlayOneShot(SoundClick);
        Time.timeScale = 1;
        DesPnl.gameObject.SetActive(false);
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            MainTutorialObj.SetActive(true);
        }
    }
    public void StartTask1()
    {
        // Hides the main tutorial object; StartTask2 and StartTask3 hide tut1 and tut2 the same
        // way.
        MainTutorialObj.SetActive(false);
        MainTutorialObj.SetActive(false);
    }
    public void StartTask2()
    {
       tut1.SetActive(false);
    }
    public void StartTask3()
    {
        tut2.SetActive(false);
    }
    public void Restart()
    {
        ButtonSoundSource.clip = SoundClick;
        ButtonSoundSource.PlayOneShot(SoundClick);
        // Restores normal speed before reloading the current scene. Pnl is set to LoadingPnl so
        // any Update that runs before the scene is replaced shows the loading panel.
        Time.timeScale = 1;
        AdsManager.Instance.LevelFailedAndClearAdsWithOutChartBoost();
        Pnl = "LoadingPnl";
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    public void Resume()
    {
        ButtonSoundSource.clip = SoundClick;
        ButtonSoundSource.PlayOneShot(SoundClick);
        // timeScale is set to 0 here, but the GamePnl case in the next Update sets it back to 1
        // and shows the game panel.
        Pnl = "GamePnl";
        Time.timeScale = 0;
    }
    public void Menu()
    {
        ButtonSoundSource.clip = SoundClick;
        ButtonSoundSource.PlayOneShot(SoundClick);
        // Shows loading and returns to the Menu scene without resetting timeScale; the next
        // level's Start resets it.
        AdsManager.Instance.LevelFailedAndClearAdsWithOutChartBoost();
        Pnl = "LoadingPnl";
        SceneManager.LoadScene("Menu");
    }
    public void Next()
    {
        // Plays the click sound twice, restores normal speed, raises NextButtonClicked, and loads
        // the Menu scene.
        ButtonSoundSource.clip = SoundClick;
        ButtonSoundSource.PlayOneShot(SoundClick);
        ButtonSoundSource.clip = SoundClick;
        ButtonSoundSource.PlayOneShot(SoundClick);
        Time.timeScale = 1;
        AdsManager.Instance.LevelFailedAndClearAdsWithOutChartBoost();
        NextButtonClicked = true;
        Pnl = "LoadingPnl";
        SceneManager.LoadScene("Menu");
    }
    public void Rate()
    {
        ButtonSoundSource.clip = SoundClick;
        ButtonSoundSource.PlayOneShot(SoundClick);
        // Stores RateUs = 1 so LevelComplete never shows the prompt again. Setting Pnl to
        // CompletePnl lets Update run the payout and show the Complete panel.
        RatePnl.SetActive(false);
        Pnl = "CompletePnl";
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.herorescue");
        PlayerPrefs.SetInt("RateUs", 1);
    }
    IEnumerator GameOver()
    {
        yield return new WaitForSeconds(3);
        // Switches to the fail panel after a three-second scaled delay; the payout and fail sound
        // happen in Update's FailPnl case.
        Pnl = "FailPnl";
    }
    IEnumerator LevelComplete()
    {
        yield return new WaitForSeconds(3);
        // There is no level after 20, so its Complete panel hides the Next button.
        if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {
            NextButton.SetActive(false);
        }
        // The rating prompt appears only on even-numbered levels until the player has rated; it
        // freezes time, and Pnl "RatePnl" (no case in Update) keeps the game panel's case from
        // undoing that until Rate or RateNo sets it.
        if (PlayerPrefs.GetInt("LevelNumber") % 2 == 0 && PlayerPrefs.GetInt("RateUs") == 0)
        {
            Pnl = "RatePnl";
            Time.timeScale = 0;
            RatePnl.SetActive(true);
        }
        else
        {
            Pnl = "CompletePnl";
        }
    }
    public void RateNo()
    {
        // Dismisses the prompt without storing RateUs, so the prompt comes back on the next
        // even-numbered level. The Complete case hides RatePnl.
        Pnl = "CompletePnl";
    }
    public void LevelComp()
    {
        // Assigns the clip, then plays it once through the button source; Levelfail does the same
        // with the failure clip.
        ButtonSoundSource.clip = Levelcomp;
        ButtonSoundSource.PlayOneShot(Levelcomp);
    }
    public void Levelfail()
    {
        ButtonSoundSource.clip = LevelFail;
        ButtonSoundSource.PlayOneShot(LevelFail);
    }
    public void Tutorial()
    {
        // Shows the tutorial panel; ok plays the click sound and hides it again.
        TutorialPnl.SetActive(true);
    }
    public void ok()
    {
        ButtonSoundSource.clip = SoundClick;
        ButtonSoundSource.PlayOneShot(SoundClick);
        TutorialPnl.SetActive(false);
    }
    public void Ok1()
    {
        ButtonSoundSource.clip = SoundClick;
        ButtonSoundSource.PlayOneShot(SoundClick);
        // Closes Des1; on level 1 it also makes sure the main tutorial stays hidden.
        Des1.SetActive(false);
        if(PlayerPrefs.GetInt("LevelNumber")==1)
        {
            MainTutorialObj.SetActive(false);
        }
    }
    public void Ok2()
    {

        ButtonSoundSource.clip = SoundClick;
        ButtonSoundSource.PlayOneShot(SoundClick);
        // Next tutorial step after Des2: hides tut1, shows tut2, and reveals the Fly button that
        // level one hid.
        Des2.SetActive(false);
        tut2.SetActive(true);
        Fly.SetActive(true);
        tut1.SetActive(false);
    }
    public void ForPunchTut()
    {
        // Records whether the punch button was pressed during level one. ForKickTut, ForShield and
        // ForDefending follow the same rule for their own flags.
        if (IsItLevelOne)
        {
            punching = true;
        }
        else
        {
            punching = false;
        }
    }
    public void ForKickTut()
    {
        if (IsItLevelOne)
        {
            kicking = true;
        }
        else
        {
            kicking = false;
        }
    }
    public void ForShield()
    {
        if (IsItLevelOne)
        {
            shielattacking = true;
        }
        else
        {
            shielattacking = false;
        }
    }
    public void ForDefending()
    {
        if (IsItLevelOne)
        {
            defending = true;
        }
        else
        {
            defending = false;
        }
    }
}
