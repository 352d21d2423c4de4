/*
 * Runs one match of the ball-shooting game. Awake reads the stored player, mode, location and
 * target-mode progress from ObscuredPrefs, keeps one scene location, sets a clock or a ball count,
 * and gathers the tagged target, spawn and hit-box objects into three index-aligned lists.
 * StartGame2 enables the MouseSwipe and ShootScript components and sets StartBool; from then on
 * Update counts the clock down and watches for the clock or the balls running out. ScoreFunc
 * counts each hit, updates streaks, multiplier and wind, grants extra balls or time, awards points
 * by distance and shows the next target. At the end the player is offered extra time or a ball
 * once, then EndGameFunction or EndGameFunction_MultiPlayer plays the result, and StartWinboard
 * shows the board and settles target-mode stages and gold.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Linq;
using System.Collections.Generic;

public class StartScript : MonoBehaviour
{
    /// <summary>
    /// Player models. Awake picks one by the stored index, using entry 0 for any stored value above
    /// 1, and the end-of-match code plays its result animations on the pick.
    /// </summary>
    public List<GameObject> AllAvaibleChars = new List<GameObject>();
    public GameObject StartBtnGO;
    public Text TimerText;
    public Text ScoreText;
    /// <summary>
    /// The ball. Its position at Awake is the origin for every distance that decides how many
    /// points a hit earns.
    /// </summary>
    public GameObject BallGO;
    /// <summary>
    /// True for clock modes, where Timer counts down. False for ball-count modes, where
    /// Avaible_Balls_Int runs out instead and TimerText shows the ball count rather than seconds.
    /// </summary>
    public bool Timer_GameMode_Bool;
    /// <summary>
    /// Balls left in ball-count modes: 10 in mode 3 and 1 in mode 4 at start. A broken streak in
    /// CalcShootHitted takes one and extra-ball rewards in ScoreFunc add them. Update pauses or
    /// ends the match once it is 0 or below.
    /// </summary>
    public int Avaible_Balls_Int;
    /// <summary>
    /// Scene locations indexed 0 to 7. Awake activates one and destroys the rest, so eight entries
    /// are needed whenever a location is chosen.
    /// </summary>
    public GameObject[] AllLocationGO;
    public GameObject ExtraBallImage;
    /// <summary>
    /// Ball position taken in Awake. ScoreFunc measures target distance from here, so moving the
    /// ball later does not change the points bands.
    /// </summary>
    Vector3 StartPos_Ball;
    /// <summary>
    /// Mode read in Awake: 1 arcade, 2 target mode, 3 and 4 ball-count modes, 5 to 8 challenges and
    /// 100 multiplayer, going by the labels in Awake. Many branches test GameMode &lt;= 4 to choose
    /// the random-target flow over the fixed target cycle.
    /// </summary>
    public int GameMode;
    public GameObject Dust_GO;

    /// <summary>
    /// Its animator is set to NoAnimation when either end function runs.
    /// </summary>
    public GameObject RotationBallGO;

    public bool TutorialBool;

    public GameObject TargetModeGO;

    /// <summary>
    /// Tag search results, sorted by name, that LocationTargets copies into the lists below.
    /// </summary>
    public GameObject[] FindTargets;
    public GameObject[] FindSpawnPoints;
    public GameObject[] FindHitBoxes;

    /// <summary>
    /// Copies of the tag search results, appended to by LocationTargets. The working lists below
    /// are filled from them.
    /// </summary>
    public List<GameObject> TargetP2 = new List<GameObject>();
    public List<GameObject> SpawnP2 = new List<GameObject>();
    public List<GameObject> HitBOXP2 = new List<GameObject>();

    /// <summary>
    /// Working lists, index-aligned: entry i of SpawnPoints, TargetPoints and HitBOX belong to the
    /// same target slot. Every add, remove and index therefore has to touch all three lists
    /// together.
    /// </summary>
    public List<GameObject> SpawnPoints = new List<GameObject>();
    public List<GameObject> TargetPoints = new List<GameObject>();
    public List<GameObject> HitBOX = new List<GameObject>();

    public List<GameObject> AllLocations = new List<GameObject>();

    /// <summary>
    /// Slots set aside after use in modes up to 4. ScoreFunc moves each chosen slot here and
    /// returns the oldest one once more than two are held. Alignment works the same way as in the
    /// working lists.
    /// </summary>
    public List<GameObject> RemovedHitBox = new List<GameObject>();
    public List<GameObject> RemovedSpawnPoints = new List<GameObject>();
    public List<GameObject> RemovedTargetPoints = new List<GameObject>();

    /// <summary>
    /// Moved onto the spawn point of the first slot whenever the slot layout is reset.
    /// </summary>
    public GameObject TargetCubesGO;



    public GameObject PlayerLeftPos;
    public GameObject PlayerRightPos;
    public Vector3 StartPosPlayerLeft;
    public Vector3 StartPosPlayerRight;
    public Vector3 StartRotationPlayerLeft;
    public Vector3 StartRotationPlayerRight;




    /// <summary>
    /// Running match score. In target mode it starts from the score saved after the last cleared
    /// stage, so it carries across stages.
    /// </summary>
    public int ScoreInt;
    /// <summary>
    /// Visible target marker. ScoreFunc moves it onto each newly chosen slot, and PositionPlayer
    /// compares its x with the ball's.
    /// </summary>
    public GameObject TargetGO;
    /// <summary>
    /// Stored location design. In Awake its values in groups of four (0/4/8, 1/5/9, 2/6/10, 3/7/11)
    /// select one of four locations.
    /// </summary>
    public int LocationInt;
    int SpawnPointsInt;

    public float Prezision;



    /// <summary>
    /// Streak counters compared in CalcShootHitted. Both are zeroed as soon as they differ, so
    /// while both are nonzero every counted start in the streak has been hit.
    /// </summary>
    public int Shoots_Started;

    public int ShootsHitted;

    /// <summary>
    /// Score multiplier, shown as xN. Six counter steps raise it by one. It scales hit points and
    /// bonus points and drives the wind stages.
    /// </summary>
    public int MultiPlayer;

    /// <summary>
    /// Progress toward the next multiplier level, 0 to 5 after each ScoreFunc. That many
    /// MultiPlayerProgress icons are lit, so the array needs at least five entries.
    /// </summary>
    public int MultiplierCounter;

    /// <summary>
    /// Source of the ice-time component started by extra-ball streaks in the timed mode, and of the
    /// sound component that plays the end sound.
    /// </summary>
    public GameObject IceTimeGO;


    public GameObject[] MultiPlayerProgress;

    public Text MultiPlayerText;

    /// <summary>
    /// Match totals that a broken streak does not reset. They feed the result boards, the
    /// target-mode experience formula and the challenge time bonuses.
    /// </summary>
    public int TotalShootsStarted;

    public int TotalShootsHitted;


    /// <summary>
    /// Index of the slot chosen for the next target. In modes up to 4 it is random near the front
    /// of the working lists; otherwise it is a step counter that wraps.
    /// </summary>
    public int RandomInteger;
    /// <summary>
    /// Target set up by the previous ScoreFunc, which is the one the current hit landed on. Its
    /// distance from the ball start decides the points.
    /// </summary>
    GameObject OldRandomGO;

    /// <summary>
    /// Points for the latest hit: multiplier level times a distance-based base.
    /// </summary>
    int PointsInt;

    /// <summary>
    /// Equipment extra balls granted this match, capped at two.
    /// </summary>
    public int ExtraBallInt;

    /// <summary>
    /// Added to 5 to give the streak length needed for the next extra ball. Each reward raises it,
    /// so the required streak grows during a match.
    /// </summary>
    int ExtraBallCounter;

    /// <summary>
    /// Multiplayer-only tally, raised by 1, 2 or 3 per hit according to the distance band.
    /// </summary>
    public int NewScoreInt;


    /// <summary>
    /// One flag per wind stage. It is filled with 20 false entries only in modes 1, 3 and 4, which
    /// are also the only modes in which ScoreFunc indexes it.
    /// </summary>
    public List<bool> IncreaseWindOnce = new List<bool>();
    /// <summary>
    /// Number of wind stages and the length given to IncreaseWindOnce.
    /// </summary>
    int StagesWind = 20;
    /// <summary>
    /// Set once the strong wind sound and extra dust have replaced the normal wind at multiplier
    /// 20, so the swap happens once.
    /// </summary>
    bool IncreaseStronGWindOnce;

    /// <summary>
    /// Wind object. Its WindScript is switched on and strengthened by the multiplier and switched
    /// off at every match end.
    /// </summary>
    public GameObject WindGO;
    public GameObject WindUIGO;

    public GameObject NormalWindSound;
    public GameObject StrongWindGO;

    public GameObject ExtraDustGO;

    public Text Player2_Score_Text;

    public GameObject Player2BorderGO;
    public GameObject Player1BorderGO;


    bool OverpathBool;

    bool OverpathBool2;

    public TutorialScript TutorialScript;

    public GameObject EarnedPointsGO;
    public GameObject ExtraEarnedPointsGO;



    /// <summary>
    /// True while a match is live. Update counts the clock only then, and both end checks in Update
    /// require it.
    /// </summary>
    public bool StartBool;

    /// <summary>
    /// Seconds left in clock modes. Update subtracts frame time while StartBool is set, and the end
    /// check fires once it drops below 0, not at exactly 0.
    /// </summary>
    public float Timer;


    public GameObject WinBoardGO;

    public GameObject TargetScoreEnd_Banner;
    public Text TargetScoreEnd_Banner_Level_Text;
    public Text TargetScoreEnd_Banner_Score_Text;
    public Text TargetScoreEnd_Banner_Next_Score_Text;
    public Text TargetScoreEnd_Banner_Retry_Next_Btn_Text;
    public Text TargetScore_Gold_Text;
    public GameObject GoldAnimation_Text;
    public GameObject ResetBanner;
    public GameObject Taret_Score_Final_end_Banner;
    public GameObject WinBoard_MultiPlayerGO;

    /// <summary>
    /// Crowd objects. They are hidden while playing and shown and animated by both end functions.
    /// </summary>
    public GameObject[] Fans;

    public GameObject FloorGO;

    /// <summary>
    /// The chosen model from AllAvaibleChars; it receives the result animations.
    /// </summary>
    public GameObject Player;




    /// <summary>
    /// Offer panels shown by AskOrEndGameFunction when the clock or the balls run out for the first
    /// time.
    /// </summary>
    public GameObject ASKExtraTimeBorderGO;
    public GameObject ASKExtraBallBorderGO;
    /// <summary>
    /// Set the first time the clock or the balls run out, so the extra-time or extra-ball offer is
    /// made only once per match.
    /// </summary>
    public bool GotOnceExtraStuff;
    /// <summary>
    /// While true, Update skips its end checks. This stops it from reopening the offer every frame
    /// while the game is paused.
    /// </summary>
    bool DontEndIt;


    /// <summary>
    /// Set by EndGameFunction when a target-mode stage is cleared. StartWinboard reads it to choose
    /// the success or failure banner, so StartWinboard has to run after EndGameFunction.
    /// </summary>
    public bool GotItBool;

    public GameObject MatchMakerGO;

    public GameObject CommercialGO;

    /// <summary>
    /// Sets up the scene: location, mode rules, target lists, wind flags, player start poses and
    /// saved target-mode progress. In the tutorial only the mode and the ball start are read.
    /// </summary>
    void Awake()
    {
        if (TutorialBool == false)
        {
            // Stored index of the chosen player model. 0 and 1 select directly; any value above 1
            // falls back to entry 0.
            int PlayerIndexInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("YourPlayer");
            if (PlayerIndexInt <= 1)
            {
                Player = AllAvaibleChars[PlayerIndexInt];
            }
            else
            {
                Player = AllAvaibleChars[0];
            }
            // Captured before play moves the ball, so later distance checks use the resting
            // position.
            StartPos_Ball = BallGO.transform.position;
            LocationInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("LocationDesign");



            GameMode = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("GameMode");
            int FirstTimeTargetModeInt= CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("FirstTimeTargetMode");
            // The target-mode intro object is shown only on the first target-mode run, and the
            // flag is written at once so later runs skip it. In every other case the object is
            // destroyed.
            if (GameMode == 2  && FirstTimeTargetModeInt==0)
            {
                TargetModeGO.SetActive(true);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("FirstTimeTargetMode", 1);
            }
            else
            {
                Destroy(TargetModeGO);
            }

            // Stored target-mode stage. From stage 10 on it picks the location instead of
            // LocationInt.
            int TargetStageInt= CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("TargetScoreStage");
            // Multiplayer (100) skips the location choice and the mode rules and only gets the
            // 60-second clock in the else branch.
            if (GameMode != 100)
            {

                //Decoration Location
                if (GameMode <= 4)
                {
                    // In target mode from stage 10, the stage range picks the location. 10 to 29
                    // and 50 to 69 use entry 1, 30 to 39 and 70 to 79 use entry 6, and 40 to 49
                    // and 80 upward use entry 7. Stage 45, for example, fails every range test
                    // until the last one and keeps entry 7.
                    if (GameMode == 2 && TargetStageInt >= 10)
                    {
                        if (TargetStageInt >= 10 && TargetStageInt < 20)
                        {
                            AllLocationGO[1].SetActive(true);
                            Destroy(AllLocationGO[0]);
                            Destroy(AllLocationGO[2]);
                            Destroy(AllLocationGO[3]);
                            Destroy(AllLocationGO[4]);
                            Destroy(AllLocationGO[5]);
                            Destroy(AllLocationGO[6]);
                            Destroy(AllLocationGO[7]);
                        }
                        if (TargetStageInt >= 20 && TargetStageInt < 30)
                        {
                            AllLocationGO[1].SetActive(true);
                            Destroy(AllLocationGO[0]);
                            Destroy(AllLocationGO[2]);
                            Destroy(AllLocationGO[3]);
                            Destroy(AllLocationGO[4]);
                            Destroy(AllLocationGO[5]);
                            Destroy(AllLocationGO[6]);
                            Destroy(AllLocationGO[7]);
                        }
                        if (TargetStageInt >= 30 && TargetStageInt < 40)
                        {
                            AllLocationGO[6].SetActive(true);
                            Destroy(AllLocationGO[0]);
                            Destroy(AllLocationGO[1]);
                            Destroy(AllLocationGO[2]);
                            Destroy(AllLocationGO[3]);
                            Destroy(AllLocationGO[4]);
                            Destroy(AllLocationGO[5]);
                            Destroy(AllLocationGO[7]);
                        }
                        if (TargetStageInt >= 50 && TargetStageInt < 60)
                        {
                            AllLocationGO[1].SetActive(true);
                            Destroy(AllLocationGO[0]);
                            Destroy(AllLocationGO[2]);
                            Destroy(AllLocationGO[3]);
                            Destroy(AllLocationGO[4]);
                            Destroy(AllLocationGO[5]);
                            Destroy(AllLocationGO[6]);
                            Destroy(AllLocationGO[7]);
                        }
                        if (TargetStageInt >= 60 && TargetStageInt < 70)
                        {
                            AllLocationGO[1].SetActive(true);
                            Destroy(AllLocationGO[0]);
                            Destroy(AllLocationGO[2]);
                            Destroy(AllLocationGO[3]);
                            Destroy(AllLocationGO[4]);
                            Destroy(AllLocationGO[5]);
                            Destroy(AllLocationGO[6]);
                            Destroy(AllLocationGO[7]);
                        }
                        if (TargetStageInt >= 70 && TargetStageInt < 80)
                        {
                            AllLocationGO[6].SetActive(true);
                            Destroy(AllLocationGO[0]);
                            Destroy(AllLocationGO[1]);
                            Destroy(AllLocationGO[2]);
                            Destroy(AllLocationGO[3]);
                            Destroy(AllLocationGO[4]);
                            Destroy(AllLocationGO[5]);
                            Destroy(AllLocationGO[7]);
                        }
                        if (TargetStageInt >= 80 || (TargetStageInt >= 40 && TargetStageInt < 50))
                        {
                            AllLocationGO[7].SetActive(true);
                            Destroy(AllLocationGO[1]);
                            Destroy(AllLocationGO[0]);
                            Destroy(AllLocationGO[2]);
                            Destroy(AllLocationGO[3]);
                            Destroy(AllLocationGO[4]);
                            Destroy(AllLocationGO[5]);
                            Destroy(AllLocationGO[6]);
                        }

                    }
                    else
                    {
                        //Office
                        if (LocationInt == 0 || LocationInt == 4 || LocationInt == 8)
                        {
                            // Below stage 10, or outside target mode, LocationInt picks the
                            // location. Values outside 0 to 11 match no group, and no location is
                            // activated.
                            AllLocationGO[0].SetActive(true);
                            Destroy(AllLocationGO[1]);
                            Destroy(AllLocationGO[2]);
                            Destroy(AllLocationGO[3]);
                            Destroy(AllLocationGO[4]);
                            Destroy(AllLocationGO[5]);
                            Destroy(AllLocationGO[6]);
                            Destroy(AllLocationGO[7]);
                        }

                        //Gym
                        if (LocationInt == 1 || LocationInt == 5 || LocationInt == 9)
                        {
                            // Dust stays only with the gym location; every other LocationInt
                            // destroys it in the else below. A destroyed object compares equal to
                            // null, which is why later code checks Dust_GO for null before using
                            // it.
                            if (Dust_GO != null)
                            {
                                Dust_GO.SetActive(true);
                            }

                            AllLocationGO[1].SetActive(true);
                            Destroy(AllLocationGO[0]);
                            Destroy(AllLocationGO[2]);
                            Destroy(AllLocationGO[3]);
                            Destroy(AllLocationGO[4]);
                            Destroy(AllLocationGO[5]);
                            Destroy(AllLocationGO[6]);
                            Destroy(AllLocationGO[7]);
                        }
                        else
                        {
                            Destroy(Dust_GO);
                        }

                        //Garage
                        if (LocationInt == 2 || LocationInt == 6 || LocationInt == 10)
                        {
                            AllLocationGO[6].SetActive(true);
                            Destroy(AllLocationGO[0]);
                            Destroy(AllLocationGO[1]);
                            Destroy(AllLocationGO[2]);
                            Destroy(AllLocationGO[3]);
                            Destroy(AllLocationGO[4]);
                            Destroy(AllLocationGO[5]);
                            Destroy(AllLocationGO[7]);
                        }

                        //Bathroom
                        if (LocationInt == 3 || LocationInt == 7 || LocationInt == 11)
                        {
                            AllLocationGO[7].SetActive(true);
                            Destroy(AllLocationGO[1]);
                            Destroy(AllLocationGO[0]);
                            Destroy(AllLocationGO[2]);
                            Destroy(AllLocationGO[3]);
                            Destroy(AllLocationGO[4]);
                            Destroy(AllLocationGO[5]);
                            Destroy(AllLocationGO[6]);
                        }
                    }
                }
                else
                {
                    // Each challenge mode has a fixed location: mode 5 entry 3, mode 6 entry 2,
                    // mode 7 entry 4 and mode 8 entry 5.
                    if (GameMode == 5)
                    {
                        Destroy(AllLocationGO[0]);
                        Destroy(AllLocationGO[1]);
                        Destroy(AllLocationGO[2]);
                        AllLocationGO[3].SetActive(true);
                        Destroy(AllLocationGO[4]);
                        Destroy(AllLocationGO[5]);
                        Destroy(AllLocationGO[6]);
                        Destroy(AllLocationGO[7]);
                    }
                    if (GameMode == 6)
                    {
                        Destroy(AllLocationGO[0]);
                        Destroy(AllLocationGO[1]);
                        AllLocationGO[2].SetActive(true);
                        Destroy(AllLocationGO[3]);
                        Destroy(AllLocationGO[4]);
                        Destroy(AllLocationGO[5]);
                        Destroy(AllLocationGO[6]);
                        Destroy(AllLocationGO[7]);
                    }

                    if (GameMode == 7)
                    {
                        Destroy(AllLocationGO[0]);
                        Destroy(AllLocationGO[1]);
                        Destroy(AllLocationGO[2]);
                        Destroy(AllLocationGO[3]);
                        Destroy(AllLocationGO[5]);
                        AllLocationGO[4].SetActive(true);
                        Destroy(AllLocationGO[6]);
                        Destroy(AllLocationGO[7]);
                    }

                    if (GameMode == 8)
                    {
                        Destroy(AllLocationGO[0]);
                        Destroy(AllLocationGO[1]);
                        Destroy(AllLocationGO[2]);
                        Destroy(AllLocationGO[3]);
                        Destroy(AllLocationGO[4]);
                        AllLocationGO[5].SetActive(true);
                        Destroy(AllLocationGO[6]);
                        Destroy(AllLocationGO[7]);
                    }
                }



                //GameMode
                if (GameMode == 1) //arcade
                {
                    // Every mode resets the score text and sets either a clock (Timer, with the
                    // flag true) or a ball count (shown in TimerText, with the flag false). Modes
                    // 1, 5 and 6 get 60 s, mode 2 gets 25 s, modes 7 and 8 get 90 s, mode 3 gets
                    // 10 balls and mode 4 gets 1 ball.
                    ScoreText.text = "0";
                    Timer = 60;
                    TimerText.text = Timer.ToString();
                    Timer_GameMode_Bool = true;
                }
                if (GameMode == 2) //targetmode
                {
                    ScoreText.text = "0";
                    Timer = 25;
                    TimerText.text = Timer.ToString();
                    Timer_GameMode_Bool = true;
                }
                if (GameMode == 3) //timeattack
                {
                    ScoreText.text = "0";
                    Avaible_Balls_Int = 10;
                    TimerText.text = Avaible_Balls_Int.ToString();
                    Timer_GameMode_Bool = false;
                }
                if (GameMode == 4) //Expert
                {
                    ScoreText.text = "0";
                    Avaible_Balls_Int = 1;
                    TimerText.text = Avaible_Balls_Int.ToString();
                    Timer_GameMode_Bool = false;
                }
                if (GameMode == 5) //TrashChallange
                {
                    ScoreText.text = "0";
                    Timer = 60;
                    TimerText.text = Timer.ToString();
                    Timer_GameMode_Bool = true;
                }
                if (GameMode == 6) //SignChallange
                {
                    ScoreText.text = "0";
                    Timer = 60;
                    TimerText.text = Timer.ToString();
                    Timer_GameMode_Bool = true;
                }
                if (GameMode == 7) //BarelChallange
                {
                    ScoreText.text = "0";
                    Timer = 90;
                    TimerText.text = Timer.ToString();
                    Timer_GameMode_Bool = true;
                }
                if (GameMode == 8) //WheesChallange
                {
                    ScoreText.text = "0";
                    Timer = 90;
                    TimerText.text = Timer.ToString();
                    Timer_GameMode_Bool = true;
                }
            }
            else //Multiplayer gamemode
            {
                // Multiplayer uses a 60-second clock and turns the dust effect on if it exists.
                ScoreText.text = "0";
                Timer = 60;
                TimerText.text = Timer.ToString();
                Timer_GameMode_Bool = true;
                if (Dust_GO != null)
                {
                    Dust_GO.SetActive(true);
                }
            }

            // Has to run after the location is activated. FindGameObjectsWithTag returns only
            // active objects, so the tagged slots inside the chosen location are collected only
            // once it is enabled.
            LocationTargets();

            // The wind flags exist only for modes 1, 3 and 4. ScoreFunc reads them only in those
            // modes, so the list can stay empty elsewhere.
            if (GameMode == 1 || GameMode == 3 || GameMode == 4)
            {
                //wind
                for (int i = 0; i < StagesWind; i++)
                {
                    IncreaseWindOnce.Add(false);
                }
            }

            //playersPos
            StartPosPlayerLeft = PlayerLeftPos.transform.position;
            // Start poses of both player anchors. PositionPlayer and the end functions restore
            // these instead of the current transform.
            StartPosPlayerRight = PlayerRightPos.transform.position;
            StartRotationPlayerLeft = PlayerLeftPos.transform.eulerAngles;
            StartRotationPlayerRight = PlayerRightPos.transform.eulerAngles;


            // Every mode starts at x1; target mode overrides this just below with its saved
            // multiplier.
            MultiPlayer = 1;
            MultiPlayerText.text = "x" + MultiPlayer.ToString();

            if (GameMode == 2)
            {
                // Target mode resumes its run from the saved score, the saved multiplier and the
                // saved counter. A stored multiplier of 0 becomes 1 and is written back. All
                // progress icons are cleared, then the saved counter's worth are lit. StartGame2
                // repeats the same restore.
                int TargetModeScoreInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("TargetSafedScore");
                ScoreText.text = TargetModeScoreInt.ToString();
                ScoreInt = TargetModeScoreInt;
                int MultiplierInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("TargetSafeMultiplier");
                if (MultiplierInt == 0)
                {
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TargetSafeMultiplier", 1);
                    MultiplierInt = 1;
                }
                MultiPlayer = MultiplierInt;
                MultiPlayerText.text = "x" + MultiPlayer.ToString();

                int MultiCounterInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("TargetSafeMultiplierCounter");
                MultiplierCounter = MultiCounterInt;
                for (int i = 0; i < MultiPlayerProgress.Length; i++)
                {
                    MultiPlayerProgress[i].SetActive(false);
                }
                // The counter saved by EndGameFunction is at most 5, because ScoreFunc wraps it
                // above 5. MultiPlayerProgress must hold that many entries.
                for (int i = 0; i < MultiplierCounter; i++)
                {
                    MultiPlayerProgress[i].SetActive(true);
                }



            }
        }
        else
        {
            // Tutorial runs only need the mode and the ball start position.
            GameMode = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("GameMode");
            StartPos_Ball = BallGO.transform.position;
        }
    }

    /// <summary>
    /// Resets the clock, the score text and the multiplier for a fresh 60-second match and hides
    /// the fans. It activates location entry 0 directly, without the destroy pass Awake performs.
    /// </summary>
    public void RematchFunction2()
    {
        ScoreText.text = "0";
        Timer = 60;
        TimerText.text = Timer.ToString();
        Timer_GameMode_Bool = true;
        AllLocationGO[0].SetActive(true);
        for (int i = 0; i < Fans.Length; i++)
        {
            Fans[i].SetActive(false);
        }
        MultiPlayer = 1;
        MultiPlayerText.text = "x" + MultiPlayer.ToString();
    }

    /// <summary>
    /// Builds the three index-aligned slot lists from tagged objects, hides every slot, then shows
    /// the first one and moves TargetCubesGO to its spawn point. The first slot is entry 4 in modes
    /// up to 4 and entry 0 otherwise, so modes up to 4 need at least five objects under each tag.
    /// </summary>
    void LocationTargets()
    {
        // Only the working lists are cleared; the raw result lists keep whatever they held.
        SpawnPoints.Clear();
        TargetPoints.Clear();
        HitBOX.Clear();

        // Sortierung der Liste nach Namen:
        FindTargets = GameObject.FindGameObjectsWithTag("Targets").OrderBy(go => go.name).ToArray();
        // Names are compared as strings, so a name ending in 10 sorts before one ending in 2. The
        // three tags must use names that sort in the same order, or slot i will mix objects from
        // different places.
        foreach (var FoundTarget in FindTargets)
        {
            TargetP2.Add(FoundTarget);
        }
        for (int i = 0; i < TargetP2.Count; i++)
        {
            TargetPoints.Add(TargetP2[i]);
            // Every slot starts hidden; only the first slot is shown below.
            TargetP2[i].SetActive(false);
        }
        //SPawns
        FindSpawnPoints = GameObject.FindGameObjectsWithTag("Spawns").OrderBy(go => go.name).ToArray();
        foreach (var FoundSpawnPoint in FindSpawnPoints)
        {
            SpawnP2.Add(FoundSpawnPoint);
        }
        for (int i = 0; i < SpawnP2.Count; i++)
        {
            SpawnPoints.Add(SpawnP2[i]);
            SpawnPoints[i].SetActive(false);
        }
        // HITbox

        FindHitBoxes = GameObject.FindGameObjectsWithTag("ExtraPoints").OrderBy(go => go.name).ToArray();
        foreach (var FoundHitBox in FindHitBoxes)
        {
            HitBOXP2.Add(FoundHitBox);
        }
        for (int i = 0; i < HitBOXP2.Count; i++)
        {
            HitBOX.Add(HitBOXP2[i]);
            HitBOX[i].SetActive(false);

        }

        //FIRST
        if (GameMode <= 4)
        {
            // Modes up to 4 start at slot 4; multiplayer and the challenges start at slot 0, which
            // the fixed cycle in ScoreFunc then steps from.
            HitBOX[4].SetActive(true);
            SpawnPoints[4].SetActive(true);
            TargetPoints[4].SetActive(true);
            TargetCubesGO.transform.position = SpawnPoints[4].transform.position;
        }
        else
        {
            HitBOX[0].SetActive(true);
            SpawnPoints[0].SetActive(true);
            TargetPoints[0].SetActive(true);
            TargetCubesGO.transform.position = SpawnPoints[0].transform.position;
        }

    }

    /// <summary>
    /// Hides every slot in the working lists and shows the first slot again (entry 4 in modes up to
    /// 4, entry 0 otherwise). It only toggles active state and moves TargetCubesGO. Slots held in
    /// the Removed lists are not touched, and list order is kept as it is.
    /// </summary>
    public void ReCalcLocationTargets()
    {
        for (int i = 0; i < HitBOX.Count; i++)
        {
            HitBOX[i].SetActive(false);
        }
        for (int i = 0; i < TargetPoints.Count; i++)
        {
            TargetPoints[i].SetActive(false);
        }
        for (int i = 0; i < SpawnPoints.Count; i++)
        {
            SpawnPoints[i].SetActive(false);
        }


        if (GameMode <= 4)
        {
            HitBOX[4].SetActive(true);
            SpawnPoints[4].SetActive(true);
            TargetPoints[4].SetActive(true);
            TargetCubesGO.transform.position = SpawnPoints[4].transform.position;
        }
        else
        {
            HitBOX[0].SetActive(true);
            SpawnPoints[0].SetActive(true);
            TargetPoints[0].SetActive(true);
            TargetCubesGO.transform.position = SpawnPoints[0].transform.position;
        }
    }


    /// <summary>
    /// Begins play. Target mode restores its run exactly as Awake does; other modes reset to x1 and
    /// a zero score text. StartBool is then set so Update starts the clock, and the MouseSwipe and
    /// ShootScript components are enabled for input and shooting.
    /// </summary>
    public void StartGame2()
    {
        if (GameMode == 2)
        {
            int TargetModeScoreInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("TargetSafedScore");
            ScoreText.text = TargetModeScoreInt.ToString();
            ScoreInt = TargetModeScoreInt;
            int MultiplierInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("TargetSafeMultiplier");

            if (MultiplierInt == 0)
            {
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TargetSafeMultiplier", 1);
                MultiplierInt = 1;
            }
            MultiPlayer = MultiplierInt;
            MultiPlayerText.text = "x" + MultiPlayer.ToString();

            int MultiCounterInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("TargetSafeMultiplierCounter");
            MultiplierCounter = MultiCounterInt;
            for (int i = 0; i < MultiPlayerProgress.Length; i++)
            {
                MultiPlayerProgress[i].SetActive(false);
            }
            for (int i = 0; i < MultiplierCounter; i++)
            {
                MultiPlayerProgress[i].SetActive(true);
            }
        }
        else
        {
            MultiPlayer = 1;
            MultiPlayerText.text = "x" + MultiPlayer.ToString();
            ScoreText.text = "0";
        }

        // StartBool gates both the countdown and the end checks in Update, so play and timing
        // start together.
        StartBool = true;
        GetComponent<MouseSwipe>().enabled = true;
        GetComponent<ShootScript>().enabled = true;
        // The left player anchor is hidden during play; PositionPlayer only moves PlayerRightPos.
        PlayerLeftPos.SetActive(false);

        for (int i = 0; i < Fans.Length; i++)
        {
            Fans[i].SetActive(false);
        }

    }


    /// <summary>
    /// Breaks the streak when the hit count no longer matches the start count. Both counts go back
    /// to 0, and in ball-count modes one ball is taken. ScoreFunc calls this right after raising
    /// ShootsHitted: with 3 starts and 3 hits the streak survives, with 4 starts and 3 hits it
    /// resets.
    /// </summary>
    public void CalcShootHitted()
    {
        if (ShootsHitted != Shoots_Started)
        {

            Shoots_Started = 0;
            ShootsHitted = 0;
            if (Timer_GameMode_Bool == false)
            {
                Avaible_Balls_Int--;
                TimerText.text = Avaible_Balls_Int.ToString();
            }

        }
    }

    /// <summary>
    /// Handles one hit. Outside the tutorial it updates streaks and totals, applies equipment
    /// bonuses, the multiplier and the wind stages, and grants extra balls or ice time. It then
    /// picks and shows the next target, awards points by the distance of the target just hit, adds
    /// challenge time and starts the next ball. In the tutorial it only counts the hit and plays a
    /// sound.
    /// </summary>
    public void ScoreFunc()
    {
        if (TutorialBool == false)
        {
            ShootsHitted++;
            MultiplierCounter++;
            TotalShootsHitted++;
            // Runs before the bonus checks. A broken streak is zeroed first, and the != 0 tests
            // below then keep bonuses from firing for it.
            CalcShootHitted();

            //BOnus points for targets
            if (GameMode != 100)
            {
                // Every third hit of an unbroken streak (3 of 3, 6 of 6) adds a second counter
                // step when the stored ball-multiplier equipment flag is 1.
                if (Shoots_Started % 3 == 0 && ShootsHitted % 3 == 0 && Shoots_Started != 0 && ShootsHitted != 0)
                {
                    //NgetAdd Points from Bonus
                    int MultiplierInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("BallMultiplier");
                    if (MultiplierInt == 1)
                    {
                        MultiplierCounter++;

                    }
                }

            }



            //BOnus points for targets
            if (Timer_GameMode_Bool == true && GameMode != 100)
            {
                // Clock modes other than multiplayer gain one second at the same streak points
                // when the stored extra-time equipment flag is 1.
                if (Shoots_Started % 3 == 0 && ShootsHitted % 3 == 0 && Shoots_Started != 0 && ShootsHitted != 0)
                {
                    //NgetAdd Points from Bonus
                    int ExtraTimeInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("BallExtraTime");
                    if (ExtraTimeInt == 1)
                    {
                        Timer += 1;
                    }
                }
            }





            // More than five steps roll into one multiplier level. With 5 steps stored, a hit and
            // a bonus step reach 7; the counter resets to 0, x3 becomes x4, and the extra step is
            // dropped.
            if (MultiplierCounter > 5)
            {
                MultiplierCounter = 0;
                MultiPlayer++;
                MultiPlayerText.text = "x" + MultiPlayer.ToString();
            }

            // Clears all icons, then relights exactly MultiplierCounter of them, which is at most
            // 5 here.
            for (int i = 0; i < MultiPlayerProgress.Length; i++)
            {
                MultiPlayerProgress[i].SetActive(false);
            }

            for (int i = 0; i < MultiplierCounter; i++)
            {
                MultiPlayerProgress[i].SetActive(true);
            }


            // Wind exists only in modes 1, 3 and 4. At x10 it turns on with strength 0.075 and
            // volume 0.05. Each later level 10+i (i from 1 to 19) sets strength 0.125 times i and
            // volume 0.1 times i once, so x13 gives 0.375 and 0.3. The multiplier rises at most
            // one level per hit, so each stage is reached in turn. Above x29 there is no further
            // stage.
            if (GameMode == 1 || GameMode == 3 || GameMode == 4)
            {
                if (MultiPlayer == 10 && IncreaseWindOnce[0] == false)
                {
                    //increasewind
                    WindGO.SetActive(true);
                    WindGO.GetComponent<WindScript>().WindOnBool = true;
                    WindGO.GetComponent<WindScript>().StrengthM = 0.075f;
                    NormalWindSound.SetActive(true);
                    NormalWindSound.GetComponent<AudioSource>().volume = 0.05f;
                    IncreaseWindOnce[0] = true;

                    //WindTextshow
                    WindUIGO.SetActive(true);
                    // The wind notice animation plays only at this first stage.
                    WindUIGO.GetComponent<Animator>().Play("WindUIAnimation");
                }

                if (MultiPlayer > 10 && IncreaseWindOnce[0] == true)
                {
                    for (int i = 1; i < StagesWind; i++)
                    {
                        if (IncreaseWindOnce[i] == false && MultiPlayer == 10 + i)
                        {
                            //increasewind
                            WindGO.GetComponent<WindScript>().WindOnBool = true;
                            WindGO.GetComponent<WindScript>().StrengthM = 0.125f * i;
                            NormalWindSound.GetComponent<AudioSource>().volume = 0.1f * i;
                            IncreaseWindOnce[i] = true;
                        }
                    }
                }
                // From x20 the normal wind sound is swapped, once, for the strong wind object and
                // the extra dust. Dust_GO may already be destroyed by Awake, hence the null check.
                if (MultiPlayer >= 20 && IncreaseStronGWindOnce == false)
                {
                    NormalWindSound.SetActive(false);
                    StrongWindGO.SetActive(true);
                    IncreaseStronGWindOnce = true;
                    ExtraDustGO.SetActive(true);
                    if (Dust_GO != null)
                    {
                        Dust_GO.SetActive(false);
                    }

                }
            }






            //ExtraBall
            if (GameMode != 100 && GameMode <= 4 && GameMode != 2 && Shoots_Started % (5 + ExtraBallCounter) == 0 && ShootsHitted % (5 + ExtraBallCounter) == 0 && Shoots_Started != 0 && ShootsHitted != 0)
            {
                //time Mode
                if (Timer_GameMode_Bool == true)
                {
                    // Reached when an unbroken streak hits a multiple of 5 plus ExtraBallCounter
                    // in modes 1, 3 and 4. In the clock mode this starts ice time and clears
                    // StartBool, which stops the countdown and the end checks in Update. The
                    // streak is not reset here, so it fires again at each further multiple of 5.
                    IceTimeGO.GetComponent<IceTimeScript>().StartIceTime();
                   
                    StartBool = false;
                }
                else //ballMode
                {
                    //equipment bonus
                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("BonusBall") == 1)
                    {
                        // Equipment bonus: when the stored BonusBall flag is 1, up to two extra
                        // balls per match on top of the normal one. Each also raises
                        // ExtraBallCounter.
                        if (ExtraBallInt < 2)
                        {
                            ExtraBallInt++;
                            Avaible_Balls_Int += 1;
                            ExtraBallCounter++;
                        }
                    }

                    //normal extraball
                    Shoots_Started = 0;
                    // Zeroing the streak and raising ExtraBallCounter lengthens the next
                    // requirement. The first extra ball comes at 5 straight hits, the next at 6,
                    // or at 7 when the equipment bonus also fired.
                    ShootsHitted = 0;
                    ExtraBallCounter++;
                    Avaible_Balls_Int += 1;
                    TimerText.text = Avaible_Balls_Int.ToString();
                    ExtraBallImage.GetComponent<Animator>().Play("ExtraBallAnimation");
                }

            }

            // Targetrandomizer

            if (SpawnPointsInt > SpawnPoints.Count - 1)
            {
                SpawnPointsInt = 0;
            }


            // Modes up to 4 pick the next slot at random from the front of the working lists;
            // other modes step through the slots in order.
            if (GameMode <= 4)
            {

                //fügt zurück
                if (RemovedSpawnPoints.Count > 2)
                {
                    // Once more than two slots are held aside, the oldest returns to the end of
                    // the working lists in all three at once. At most three slots are out of play
                    // after a hit.
                    SpawnPoints.Add(RemovedSpawnPoints[0]);
                    TargetPoints.Add(RemovedTargetPoints[0]);
                    HitBOX.Add(RemovedHitBox[0]);
                    RemovedSpawnPoints.RemoveAt(0);
                    RemovedTargetPoints.RemoveAt(0);
                    RemovedHitBox.RemoveAt(0);
                }

                //disable all

                for (int i = 0; i < SpawnPoints.Count; i++)
                {
                    SpawnPoints[i].SetActive(false);
                    TargetPoints[i].SetActive(false);

                }
                // Held-aside slots are hidden too, so the chosen slot is the only visible one once
                // it is shown below.
                for (int i = 0; i < RemovedSpawnPoints.Count; i++)
                {
                    RemovedSpawnPoints[i].SetActive(false);
                    RemovedTargetPoints[i].SetActive(false);
                }
                for (int i = 0; i < RemovedHitBox.Count; i++)
                {
                    RemovedHitBox[i].SetActive(false);
                }

                for (int i = 0; i < HitBOX.Count; i++)
                {
                    HitBOX[i].SetActive(false);
                }
                // The marker is shown before being moved onto the chosen slot.
                TargetGO.SetActive(true);

                //random
                float RandomFloat = Random.Range(0f, RemovedSpawnPoints.Count * 1000f - 501f);
                // The random value spans 0 to the held-aside count times 1000 minus 501, and is
                // then divided by 1000 and truncated. With 1 held aside that is 0 to 0.499, so
                // index 0. With 2 it is 0 to 1.499, giving index 0 about two thirds of the time
                // and 1 otherwise. The index is taken into the working lists.
                RandomFloat = RandomFloat / 1000;
                RandomInteger = (int)RandomFloat;

            }
            else
            {
                // Fixed cycle for modes above 4: the next slot index, wrapping to 0 past the end
                // of the list. The first hit moves from slot 0 to slot 1.
                RandomInteger++;
                if (RandomInteger > TargetPoints.Count - 1)
                {
                    RandomInteger = 0;
                }
            }


            //Control Preziision 
            TargetGO.transform.position = TargetPoints[RandomInteger].transform.position;
            // Both the marker and the ball's ToHitTargetGO follow the newly chosen slot.
            BallGO.GetComponent<projectileTargeter>().ToHitTargetGO = TargetPoints[RandomInteger];
            //update Targetrandomizer

            float DistanceBetweenFloat;
            // OldRandomGO is the target set by the previous call, which is the one this hit landed
            // on. On the first hit it is still null, and the first slot shown by LocationTargets
            // (entry 4 or 0) is measured instead.
            if (OldRandomGO != null)
            {
                DistanceBetweenFloat = Vector3.Distance(StartPos_Ball, OldRandomGO.transform.position);
            }
            else
            {
                if (GameMode <= 4)
                {
                    DistanceBetweenFloat = Vector3.Distance(StartPos_Ball, SpawnPoints[4].transform.position);
                }
                else
                {
                    DistanceBetweenFloat = Vector3.Distance(StartPos_Ball, SpawnPoints[0].transform.position);
                }
            }


            // Stored only after the distance is taken, so the next hit is scored against this new
            // target.
            OldRandomGO = TargetPoints[RandomInteger];

            // Points bands by ball-to-target distance: under 15 gives 25 per multiplier level,
            // between 15 and 20 gives 50, and over 20 gives 75. At x3 a target 18 away gives 150.
            // Multiplayer also tallies 1, 2 or 3 in NewScoreInt.
            if (DistanceBetweenFloat < 15)
            {
                PointsInt = MultiPlayer * 25;
                if (GameMode == 100)
                {
                    NewScoreInt += 1;
                }

            }
            if (DistanceBetweenFloat > 15 && DistanceBetweenFloat < 20)
            {
                PointsInt = MultiPlayer * 50;
                if (GameMode == 100)
                {
                    NewScoreInt += 2;
                }
            }
            if (DistanceBetweenFloat > 20)
            {
                PointsInt = MultiPlayer * 75;
                if (GameMode == 100)
                {
                    NewScoreInt += 3;
                }
            }

            // SendPointsBack receives the same amount that the floating text shows.
            EarnedPointsGO.GetComponent<SendPointsBack>().Points = PointsInt;
            EarnedPointsGO.GetComponent<Text>().text = "+" + PointsInt.ToString();
            EarnedPointsGO.GetComponent<Animator>().Play("PointsEarnedAnimation");

            ScoreInt += PointsInt;

            //RemoveThisNewObject
            if (GameMode <= 4)
            {
                // Modes up to 4 show the chosen slot and move it out of the working lists at the
                // same index in all three. It cannot be picked again until the add-back above
                // returns it.
                SpawnPoints[RandomInteger].SetActive(true);
                TargetPoints[RandomInteger].SetActive(true);
                HitBOX[RandomInteger].SetActive(true);
                RemovedSpawnPoints.Add(SpawnPoints[RandomInteger]);
                RemovedTargetPoints.Add(TargetPoints[RandomInteger]);
                RemovedHitBox.Add(HitBOX[RandomInteger]);

                SpawnPoints.RemoveAt(RandomInteger);
                TargetPoints.RemoveAt(RandomInteger);
                HitBOX.RemoveAt(RandomInteger);
            }
            else
            {
                // Other modes keep every slot in the working lists. They hide everything and show
                // only the slot at the cycle index, which is why the wrap above must keep it in
                // range.
                for (int i = 0; i < SpawnPoints.Count; i++)
                {
                    SpawnPoints[i].SetActive(false);
                    TargetPoints[i].SetActive(false);

                }
                for (int i = 0; i < RemovedSpawnPoints.Count; i++)
                {
                    RemovedSpawnPoints[i].SetActive(false);
                    RemovedTargetPoints[i].SetActive(false);
                }
                for (int i = 0; i < RemovedHitBox.Count; i++)
                {
                    RemovedHitBox[i].SetActive(false);
                }

                for (int i = 0; i < HitBOX.Count; i++)
                {
                    HitBOX[i].SetActive(false);
                }
                TargetGO.SetActive(true);

                SpawnPoints[RandomInteger].SetActive(true);
                TargetPoints[RandomInteger].SetActive(true);
                HitBOX[RandomInteger].SetActive(true);
            }

            // Challenge time bonuses counted on total hits, which a broken streak does not reset.
            // Modes 5 to 7 gain 4 s every 6th hit, mode 8 gains 4 s every 3rd, and target mode
            // gains 2 s every 3rd. Each also sets ShootScript's ChallangeRandomizeBool2. Timer is
            // changed through the StartScript found on this same GameObject.
            if (GameMode != 100)
            {
                if (GameMode > 4 && GameMode < 8 && TotalShootsHitted % 6 == 0 && TotalShootsHitted != 0)
                {
                    GetComponent<ShootScript>().ChallangeRandomizeBool2 = true;
                    GetComponent<StartScript>().Timer += 4;
                }
                if (GameMode == 8 && TotalShootsHitted % 3 == 0 && TotalShootsHitted != 0)
                {
                    GetComponent<ShootScript>().ChallangeRandomizeBool2 = true;
                    GetComponent<StartScript>().Timer += 4;
                }
                if (GameMode == 2 && TotalShootsHitted % 3 == 0 && TotalShootsHitted != 0)
                {
                    GetComponent<ShootScript>().ChallangeRandomizeBool2 = true;
                    GetComponent<StartScript>().Timer += 2;
                }
            }

            // Hands over to the swipe and shooting components for the next ball. Time scale is put
            // back to 1 before the next ball is started.
            GetComponent<MouseSwipe>().ChangePositionOfTargets();
            Time.timeScale = 1;
            GetComponent<ShootScript>().StartNewBallDelay();
        }
        else //tutorial mode on
        {
            // Tutorial hits only count. Odd-numbered hits play the yes sound and even ones the
            // you-got-it sound, so hit 1 plays yes and hit 2 plays you-got-it. ShootScript's
            // TutorialHitInt is raised as well.
            ShootsHitted++;
            MultiplierCounter++;
            TotalShootsHitted++;

            GetComponent<ShootScript>().TutorialHitInt++;
            if (ShootsHitted % 2 != 0)
            {
                TutorialScript.PlayYesSound();
            }
            else
            {
                TutorialScript.PlayYouGotItSound();
            }

        }
    }


    public void TargetCube()
    {
    }



    /// <summary>
    /// Chooses the side the player stands on. When the ball lies at greater x than the target,
    /// PlayerRightPos takes the right start pose; otherwise it is moved to the left start pose.
    /// ShootScript.LeftBool records which. Only PlayerRightPos moves in both cases.
    /// </summary>
    public void PositionPlayer()
    {
        if (BallGO.transform.position.x > TargetGO.transform.position.x)
        {
            PlayerRightPos.transform.position = StartPosPlayerRight;
            PlayerRightPos.transform.eulerAngles = StartRotationPlayerRight;
            GetComponent<ShootScript>().LeftBool = false;
        }
        else
        {
            PlayerRightPos.transform.position = StartPosPlayerLeft;
            PlayerRightPos.transform.eulerAngles = StartRotationPlayerLeft;
            GetComponent<ShootScript>().LeftBool = true;
        }
    }


    /// <summary>
    /// Bonus for an extra-points hit: 75 per multiplier level, so x4 gives 300. It is added to the
    /// score and passed to the extra points text and its SendPointsBack.
    /// </summary>
    public void ExtraScoreFunc()
    {
        int BonusPoints = 25 * 3 * MultiPlayer;
        ExtraEarnedPointsGO.GetComponent<Text>().text = "+" + BonusPoints.ToString();
        ExtraEarnedPointsGO.GetComponent<SendPointsBack>().Points = BonusPoints;
        ScoreInt += BonusPoints;
        ExtraEarnedPointsGO.GetComponent<Animator>().Play("ExtraPointsEarned");

    }


    /// <summary>
    /// Adds 4 seconds only when the clock runs, the stored mode is below 4 and not 2, and the match
    /// is not multiplayer. Among the modes Awake sets up, only arcade (1) meets all of these.
    /// </summary>
    public void ExtraTimeFunc()
    {

        int GameModeInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("GameMode");

        if (GameMode != 100)
        {
            //extraTime
            if (Timer_GameMode_Bool == true && GameModeInt < 4 && GameModeInt != 2)
            {
                Timer += 4;
            }
        }


    }


    /// <summary>
    /// Shows the result at match end. Multiplayer and modes other than 2 hand their totals to their
    /// win board, whose StartWinBoard does the rest. Target mode shows the stage banner instead. On
    /// a cleared stage it awards experience, updates the high score, shows the next threshold and
    /// pays gold at every tenth stage; otherwise it shows the saved score and lowers the saved
    /// multiplier by one.
    /// </summary>
    public void StartWinboard()
    {

        if (GameMode == 100)
        {
            WinBoard_MultiPlayerGO.SetActive(true);
            WinBoard_MultiPlayerGO.GetComponent<MultiPlayer_winBoard>().TotalScoreInt2 = ScoreInt;
            WinBoard_MultiPlayerGO.GetComponent<MultiPlayer_winBoard>().TotalShotsInt = TotalShootsStarted;
            WinBoard_MultiPlayerGO.GetComponent<MultiPlayer_winBoard>().HitShotsInt = TotalShootsHitted;
            WinBoard_MultiPlayerGO.GetComponent<MultiPlayer_winBoard>().StartWinBoard();
        }
        else
        {
            if (GameMode != 2)
            {
                WinBoardGO.SetActive(true);
                WinBoardGO.GetComponent<WinBoard>().TotalScoreInt2 = ScoreInt;
                WinBoardGO.GetComponent<WinBoard>().TotalShotsInt = TotalShootsStarted;
                WinBoardGO.GetComponent<WinBoard>().HitShotsInt = TotalShootsHitted;
                WinBoardGO.GetComponent<WinBoard>().StartWinBoard();
            }
            else
            {
                // GotItBool comes from EndGameFunction, which has already stored the next stage
                // number. Everything read from TargetScoreStage below is therefore the stage just
                // reached.
                if (GotItBool == true)
                {
                    TargetScoreEnd_Banner.SetActive(true);
                    TargetScoreEnd_Banner_Score_Text.text = ScoreInt.ToString();

                    //TargetMode
                    float PrecisionFloat = (float)TotalShootsHitted / TotalShootsStarted;
                    // Experience is (hits × 50 × hit percentage + score / 10) / 100, truncated.
                    // With 6 of 8 shots hit (75 %) and a score of 810: (6 × 50 × 75 + 81) / 100 =
                    // 225.81, giving 225. It is added to the stored total.
                    PrecisionFloat = PrecisionFloat * 100;
                    int ExperienceInt = (int)(((TotalShootsHitted * 50 * PrecisionFloat) + (ScoreInt / 10)) / 100);
                    int ObscureExperience = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Experience");
                    ObscureExperience += ExperienceInt;
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Experience", ObscureExperience);
                    int ObscureTargetGame = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("TargetScoreStage");
                    int ObscuredTargertModeScore = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("HighscoreTargetMode");
                    // The target-mode high score is only raised, never lowered.
                    if (ScoreInt > ObscuredTargertModeScore)
                    {
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("HighscoreTargetMode", ScoreInt);
                    }



                    //next stage
                    int MultiplierInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("TargetSafeMultiplier");
                    // Stage threshold: 225 × stage × 4.5 / 5 × stage, which equals 202.5 × stage
                    // squared. Stage 2 needs 810 and stage 10 needs 20250. The banner shows it
                    // rounded to a whole number.
                    float TotalScoreToEarn = 225 * ObscureTargetGame * 4.5f / 5 * ObscureTargetGame;
                    TargetScoreEnd_Banner_Next_Score_Text.text = TotalScoreToEarn.ToString("0");

                    TargetScoreEnd_Banner_Retry_Next_Btn_Text.text = "NEXT";

                    TargetScoreEnd_Banner_Level_Text.text = ObscureTargetGame.ToString();
                    //gold

                    int TargetScore_Gold_Int = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("TargetScoreStage");
                    // Gold is paid at stages reached 10, 20, up to 100, doubling each time from 10
                    // to 5120, and doubled again when the stored DoubleGold flag is 1. For
                    // example, clearing stage 29 stores 30 and pays 40, or 80 with DoubleGold. The
                    // amount is added to the stored Gold total.
                    if (TargetScore_Gold_Int == 10)
                    {
                        int Bonus = 10;
                        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DoubleGold") == 1)
                        {
                            Bonus *= 2;
                        }

                        TargetScore_Gold_Text.gameObject.SetActive(true);
                        GoldAnimation_Text.gameObject.SetActive(true);
                        TargetScore_Gold_Text.text = Bonus.ToString();
                        int GoldInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gold");

                        GoldInt += Bonus;
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gold", GoldInt);

                    }


                    if (TargetScore_Gold_Int == 20)
                    {
                        int Bonus = 20;
                        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DoubleGold") == 1)
                        {
                            Bonus *= 2;
                        }

                        TargetScore_Gold_Text.gameObject.SetActive(true);
                        TargetScore_Gold_Text.text = Bonus.ToString();
                        int GoldInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gold");

                        GoldAnimation_Text.gameObject.SetActive(true);
                        GoldInt += Bonus;
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gold", GoldInt);

                    }
                    if (TargetScore_Gold_Int == 30)
                    {
                        int Bonus = 40;
                        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DoubleGold") == 1)
                        {
                            Bonus *= 2;
                        }

                        TargetScore_Gold_Text.gameObject.SetActive(true);

                        GoldAnimation_Text.gameObject.SetActive(true);
                        TargetScore_Gold_Text.text = Bonus.ToString();
                        int GoldInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gold");

                        GoldInt += Bonus;
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gold", GoldInt);

                    }
                    if (TargetScore_Gold_Int == 40)
                    {
                        int Bonus = 80;
                        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DoubleGold") == 1)
                        {
                            Bonus *= 2;
                        }

                        TargetScore_Gold_Text.gameObject.SetActive(true);
                        GoldAnimation_Text.gameObject.SetActive(true);
                        TargetScore_Gold_Text.text = Bonus.ToString();
                        int GoldInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gold");

                        GoldInt += Bonus;
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gold", GoldInt);

                    }
                    if (TargetScore_Gold_Int == 50)
                    {
                        int Bonus = 160;
                        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DoubleGold") == 1)
                        {
                            Bonus *= 2;
                        }

                        TargetScore_Gold_Text.gameObject.SetActive(true);
                        GoldAnimation_Text.gameObject.SetActive(true);
                        TargetScore_Gold_Text.text = Bonus.ToString();
                        int GoldInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gold");
                        GoldInt += Bonus;
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gold", GoldInt);

                    }
                    if (TargetScore_Gold_Int == 60)
                    {
                        int Bonus = 320;
                        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DoubleGold") == 1)
                        {
                            Bonus *= 2;
                        }

                        TargetScore_Gold_Text.gameObject.SetActive(true);
                        GoldAnimation_Text.gameObject.SetActive(true);
                        TargetScore_Gold_Text.text = Bonus.ToString();
                        int GoldInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gold");

                        GoldInt += Bonus;
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gold", GoldInt);
                    }
                    if (TargetScore_Gold_Int == 70)
                    {
                        int Bonus = 640;
                        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DoubleGold") == 1)
                        {
                            Bonus *= 2;
                        }

                        TargetScore_Gold_Text.gameObject.SetActive(true);
                        GoldAnimation_Text.gameObject.SetActive(true);
                        TargetScore_Gold_Text.text = Bonus.ToString();
                        int GoldInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gold");

                        GoldInt += Bonus;
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gold", GoldInt);
                    }
                    if (TargetScore_Gold_Int == 80)
                    {
                        int Bonus = 1280;
                        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DoubleGold") == 1)
                        {
                            Bonus *= 2;
                        }

                        TargetScore_Gold_Text.gameObject.SetActive(true);
                        GoldAnimation_Text.gameObject.SetActive(true);
                        TargetScore_Gold_Text.text = Bonus.ToString();
                        int GoldInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gold");

                        GoldInt += Bonus;
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gold", GoldInt);
                    }
                    if (TargetScore_Gold_Int == 90)
                    {
                        int Bonus = 2560;
                        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DoubleGold") == 1)
                        {
                            Bonus *= 2;
                        }

                        TargetScore_Gold_Text.gameObject.SetActive(true);
                        GoldAnimation_Text.gameObject.SetActive(true);
                        TargetScore_Gold_Text.text = Bonus.ToString();
                        int GoldInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gold");
                        GoldInt += Bonus;
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gold", GoldInt);
                    }
                    if (TargetScore_Gold_Int == 100)
                    {
                        int Bonus = 5120;
                        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DoubleGold") == 1)
                        {
                            Bonus *= 2;
                        }

                        TargetScore_Gold_Text.gameObject.SetActive(true);
                        GoldAnimation_Text.gameObject.SetActive(true);
                        TargetScore_Gold_Text.text = Bonus.ToString();
                        int GoldInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gold");
                        GoldInt += Bonus;

                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gold", GoldInt);
                        // Reaching stage 100 finishes target mode. The stage, saved score,
                        // multiplier and counter are all stored as 0 and the final banner is
                        // shown. Awake turns the stored 0 multiplier back into 1 on the next run.
                        ObscureTargetGame = 0;
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("FinishedTargetMode", 1);
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TargetScoreStage", ObscureTargetGame);
                        MultiPlayer = 0;
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TargetSafeMultiplier", MultiPlayer);
                        MultiplierCounter = 0;
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TargetSafeMultiplierCounter", MultiplierCounter);
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TargetSafedScore", 0);
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TargetScoreStage", 0);
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TargetSafeMultiplier", 0);

                        Taret_Score_Final_end_Banner.SetActive(true);

                    }
                }
                else
                {
                    // Failed stage: the banner shows the score saved at the last clear, not this
                    // match's score. The saved multiplier drops one level with a floor of 1, so a
                    // stored 3 becomes 2 and a stored 0 or 1 stays at 1. The threshold shown is
                    // for the same stage, which was not advanced.
                    TargetScoreEnd_Banner.SetActive(true);
                    TargetScoreEnd_Banner_Score_Text.text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("TargetSafedScore").ToString();
                    ResetBanner.SetActive(true);
                    int ObscureTargetGame = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("TargetScoreStage");
                    //next stage
                    int Multiplier2 = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("TargetSafeMultiplier");
                    if (Multiplier2 < 1)
                    {
                        Multiplier2 = 1;
                    }
                    float TotalScoreToEarn = 225 * ObscureTargetGame * 4.5f / 5 * ObscureTargetGame;
                    TargetScoreEnd_Banner_Next_Score_Text.text = TotalScoreToEarn.ToString("0");
                    //Subtract 1 Multiplier

                    Multiplier2 -= 1;
                    if (Multiplier2 < 1)
                    {
                        Multiplier2 = 1;
                    }
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TargetSafeMultiplier", Multiplier2);

                    TargetScoreEnd_Banner_Retry_Next_Btn_Text.text = "RETRY";

                    TargetScoreEnd_Banner_Level_Text.text = ObscureTargetGame.ToString();
                }

            }
        }




    }


    /// <summary>
    /// Accepts the extra-time offer: 10 seconds, time resumed and end checks allowed again. Time
    /// scale must be 1 before DelayControlBack starts, because its WaitForSeconds runs on scaled
    /// time and would not finish while paused.
    /// </summary>
    public void GetExtraTime()
    {
        ASKExtraTimeBorderGO.SetActive(false);
        Timer = 10;
        Time.timeScale = 1;
        DontEndIt = false;
        StartCoroutine(DelayControlBack());
    }
    /// <summary>
    /// Accepts the extra-ball offer: one ball, with the same resume steps as GetExtraTime.
    /// </summary>
    public void GetExtraBall()
    {
        ASKExtraBallBorderGO.SetActive(false);
        Avaible_Balls_Int = 1;
        TimerText.text = Avaible_Balls_Int.ToString();
        Time.timeScale = 1;
        DontEndIt = false;
        StartCoroutine(DelayControlBack());
    }

    /// <summary>
    /// Declines extra time. A Timer of 0 is not yet below 0, so Update's next frame subtracts frame
    /// time and trips the end check again. GotOnceExtraStuff is already set, so
    /// AskOrEndGameFunction goes straight to EndGameFunction. Input is not re-enabled on this path.
    /// </summary>
    public void DontGotExtraTime()
    {
        ASKExtraTimeBorderGO.SetActive(false);
        Timer = 0;
        Time.timeScale = 1;
        DontEndIt = false;
    }
    /// <summary>
    /// Declines the extra ball. 0 balls meets Update's &lt;= 0 check on the next frame, which then
    /// ends the match the same way.
    /// </summary>
    public void DontGotExtraBall()
    {
        ASKExtraBallBorderGO.SetActive(false);
        Avaible_Balls_Int = 0;
        Time.timeScale = 1;
        DontEndIt = false;
    }


    /// <summary>
    /// Gives input back half a second after play resumes.
    /// </summary>
    IEnumerator DelayControlBack()
    {
        yield return new WaitForSeconds(0.5f);
        GetComponent<MouseSwipe>().enabled = true;
        GetComponent<ShootScript>().enabled = true;
    }


    /// <summary>
    /// Runs every frame. It counts the clock down while a clock match is live, then, unless an
    /// offer is open, checks for the clock below 0 or no balls left. Single-player matches go
    /// through AskOrEndGameFunction; multiplayer ends at once. While the offer pauses time, frame
    /// time is 0, so the clock stays still. Once either end function clears StartBool, the checks
    /// stop firing.
    /// </summary>
    void Update()
    {
        if (StartBool == true)
        {
            if (Timer_GameMode_Bool == true)
            {
                Timer -= Time.deltaTime;
                TimerText.text = Timer.ToString("0.0");
            }
        }

        if (DontEndIt == false)
        {
            if (Timer_GameMode_Bool == true && Timer < 0 && StartBool == true)
            {
                if (GameMode != 100)
                {
                    AskOrEndGameFunction(ASKExtraTimeBorderGO);
                }
                else
                {
                    EndGameFunction_MultiPlayer();
                }
            }

            if (Timer_GameMode_Bool == false && StartBool == true)
            {
                if (Avaible_Balls_Int <= 0)
                {
                    if (GameMode != 100)
                    {
                        AskOrEndGameFunction(ASKExtraBallBorderGO);
                    }
                    else
                    {
                        EndGameFunction_MultiPlayer();
                    }
                }
            }
        }
    }

    // The first time the balls or the clock run out, the match holds for the ask border; its answers undo the hold.
    void AskOrEndGameFunction(GameObject ASKBorderGO)
    {
        if (GotOnceExtraStuff == false)
        {
            GotOnceExtraStuff = true;
            // DontEndIt has to be set together with the pause. Otherwise Update would call this
            // again on the next frame and, with GotOnceExtraStuff now true, end the match.
            DontEndIt = true;
            Time.timeScale = 0;
            GetComponent<MouseSwipe>().enabled = false;
            GetComponent<ShootScript>().enabled = false;
            ASKBorderGO.SetActive(true);
        }
        else
        {
            EndGameFunction();
        }
    }

    /// <summary>
    /// Ends a multiplayer match. It resets time, the ball rotation animation and the player pose,
    /// shows the cheering fans, and plays victory or defeat against Player2's total on the
    /// multiplayer board. It then plays the end animation on this object, clears the progress
    /// icons, tells Matchmaker play has stopped, disables input, resets the ball through
    /// ShootScript.ResetGame2, plays the end sound and turns the wind off.
    /// </summary>
    void EndGameFunction_MultiPlayer()
    {

        Time.timeScale = 1;
        RotationBallGO.GetComponent<Animator>().Play("NoAnimation");
        PlayerRightPos.transform.position = StartPosPlayerRight;
        PlayerRightPos.transform.eulerAngles = StartRotationPlayerRight;
        for (int i = 0; i < Fans.Length; i++)
        {
            Fans[i].SetActive(true);
            Fans[i].GetComponent<FansRandomAnim>().StartBool = true;
        }


        StartBool = false;
        int GameModeInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("GameMode");

        if (GameModeInt == 100)
        {
            MatchMakerGO.GetComponent<MultiPlayer_Opponent>().Player2_GO.SetActive(true);
            if (ScoreInt > WinBoard_MultiPlayerGO.GetComponent<MultiPlayer_winBoard>().TotalScoreInt_Player2)
            {
                Player.GetComponent<Animator>().Play("VictoryJump2");
                MatchMakerGO.GetComponent<MultiPlayer_Opponent>().Player2_GO.GetComponent<Animator>().Play("DefeatAnimation");
            }
            else
            {
                Player.GetComponent<Animator>().Play("DefeatAnimation");
                MatchMakerGO.GetComponent<MultiPlayer_Opponent>().Player2_GO.GetComponent<Animator>().Play("VictoryJump2");

            }
            // On equal scores the else branch above has already played defeat for the local
            // player; this replays VictoryJump2 for them, so a tie shows both players celebrating.
            if (ScoreInt == WinBoard_MultiPlayerGO.GetComponent<MultiPlayer_winBoard>().TotalScoreInt_Player2)
            {
                Player.GetComponent<Animator>().Play("VictoryJump2");
                Player.GetComponent<Animator>().Play("VictoryJump2");
            }
        }


        PlayerRightPos.transform.position = StartPosPlayerRight;
        PlayerRightPos.transform.eulerAngles = StartRotationPlayerRight;


        GetComponent<Animator>().enabled = true;
        GetComponent<Animator>().Play("EndAnimation_MultiPlayer");

        for (int i = 0; i < MultiPlayerProgress.Length; i++)
        {
            MultiPlayerProgress[i].SetActive(false);
        }
        // Input is disabled before the ball reset so no new shot starts during the end animation.
        MatchMakerGO.GetComponent<Matchmaker>().WasPlaying = false;
        GetComponent<MouseSwipe>().enabled = false;
        GetComponent<ShootScript>().enabled = false;

        //Ball back to zero
        GetComponent<ShootScript>().ResetGame2();
        IceTimeGO.GetComponent<GameSounds>().PlayEndSoundF();
        WindGO.GetComponent<WindScript>().WindOnBool = false;
    }



    /// <summary>
    /// Ends a single-player match. It resets time, the ball animation and the player pose, shows
    /// the fans, picks a result animation per mode, plays the end animation, zeroes the clock, and
    /// disables input before resetting the ball. In target mode it also decides whether the stage
    /// was cleared and saves progress for the next run.
    /// </summary>
    void EndGameFunction()
    {
        Time.timeScale = 1;

        RotationBallGO.GetComponent<Animator>().Play("NoAnimation");
        PlayerRightPos.transform.position = StartPosPlayerRight;
        PlayerRightPos.transform.eulerAngles = StartRotationPlayerRight;

        for (int i = 0; i < Fans.Length; i++)
        {
            Fans[i].SetActive(true);
            Fans[i].GetComponent<FansRandomAnim>().StartBool = true;
        }

        int GameModeInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("GameMode");

        //ArcadeMode
        if (GameModeInt == 1)
        {
            // Result animation against the mode's stored high score: above it plays VictoryJump2,
            // above half of it WinAnimation, and otherwise or at score 0 DefeatAnimation. With a
            // high score of 1000, 600 gives WinAnimation and 450 gives defeat. Modes 3 to 8 repeat
            // this pattern with their own stored key.
            if (ScoreInt != 0)
            {
                int HighScoreInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("HighscoreTimeAttack");
                if (ScoreInt > HighScoreInt)
                {
                    Player.GetComponent<Animator>().Play("VictoryJump2");
                }
                else if (ScoreInt > HighScoreInt / 2)
                {
                    Player.GetComponent<Animator>().Play("WinAnimation");
                }
                else
                {
                    Player.GetComponent<Animator>().Play("DefeatAnimation");
                }
            }
            else
            {
                Player.GetComponent<Animator>().Play("DefeatAnimation");
            }

        }

        if (GameModeInt == 2)
        {
            // A stage below 1 is treated and stored as 1, so the first threshold is 202.5. A score
            // of 203 clears it; 202 does not.
            int TargetScoreStage = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("TargetScoreStage");
            if (TargetScoreStage < 1)
            {
                TargetScoreStage = 1;
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TargetScoreStage", 1);
            }
            int Multiplier = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("TargetSafeMultiplier");
            if (Multiplier < 1)
            {
                Multiplier = 1;
            }
            float TotalScoreToEarn = 225 * TargetScoreStage * 4.5f / 5 * TargetScoreStage;
            // Clearing saves the next stage together with this match's multiplier, counter and
            // score, which Awake and StartGame2 restore on the next run. It also sets GotItBool
            // for StartWinboard.
            if (ScoreInt >= TotalScoreToEarn)
            {
                GotItBool = true;
                TargetScoreStage += 1;
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TargetScoreStage", TargetScoreStage);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TargetSafeMultiplier", MultiPlayer);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TargetSafeMultiplierCounter", MultiplierCounter);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TargetSafedScore", ScoreInt);
                Player.GetComponent<Animator>().Play("VictoryJump2");
                // Every sixth finished target-mode match calls CommercialOn.ShowFullscreen, except
                // when the newly reached stage is a multiple of 10. A counter going from 11 to 12
                // triggers it, unless the new stage is, say, 20.
                int CommercialCounter = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("CommercialCounter");
                CommercialCounter++;
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("CommercialCounter", CommercialCounter);
                if (CommercialCounter % 6 == 0 && CommercialCounter != 0 && TargetScoreStage % 10 != 0)
                {
                    CommercialGO.GetComponent<CommercialOn>().ShowFullscreen();
                }
            }
            else
            {
                // Failed stages count toward the same sixth-match rule, with no stage exception.
                int CommercialCounter = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("CommercialCounter");
                CommercialCounter++;
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("CommercialCounter", CommercialCounter);
                if (CommercialCounter % 6 == 0 && CommercialCounter != 0)
                {
                    CommercialGO.GetComponent<CommercialOn>().ShowFullscreen();
                }
                Player.GetComponent<Animator>().Play("DefeatAnimation");
            }

        }
        if (GameModeInt == 3)
        {
            if (ScoreInt != 0)
            {

            
            int HighScoreInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("HighscoreArcade");
            if (ScoreInt > HighScoreInt)
            {
                Player.GetComponent<Animator>().Play("VictoryJump2");
            }
            else if (ScoreInt > HighScoreInt / 2)
            {
                Player.GetComponent<Animator>().applyRootMotion = false;
                Player.GetComponent<Animator>().Play("WinAnimation");
            }
            else
            {
                Player.GetComponent<Animator>().Play("DefeatAnimation");
            }
            }
            else
            {
                Player.GetComponent<Animator>().Play("DefeatAnimation");
            }
        }
        if (GameModeInt == 4 )
        {
            if (ScoreInt != 0)
            {
                int HighScoreInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("HighscoreExpert");
                if (ScoreInt > HighScoreInt)
                {
                    Player.GetComponent<Animator>().Play("VictoryJump2");
                }
                else if (ScoreInt > HighScoreInt / 2)
                {
                    Player.GetComponent<Animator>().Play("WinAnimation");
                }
                else
                {
                    Player.GetComponent<Animator>().Play("DefeatAnimation");
                }
            }
            else
            {
                Player.GetComponent<Animator>().Play("DefeatAnimation");
            }
        }

        if (GameModeInt == 5)
        {
            if (ScoreInt != 0)
            {

                int HighScoreInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("HighscoreTrashCanChallange");
                if (ScoreInt > HighScoreInt)
                {
                    Player.GetComponent<Animator>().Play("VictoryJump2");
                }
                else if (ScoreInt > HighScoreInt / 2)
                {
                    Player.GetComponent<Animator>().Play("WinAnimation");
                }
                else
                {
                    Player.GetComponent<Animator>().Play("DefeatAnimation");
                }
            }
            else
            {
                Player.GetComponent<Animator>().Play("DefeatAnimation");
            }
        }

        if (GameModeInt == 6)
        {
            if (ScoreInt != 0)
            {

                int HighScoreInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("HighscoreSignChallange");
                if (ScoreInt > HighScoreInt)
                {
                    Player.GetComponent<Animator>().Play("VictoryJump2");
                }
                else if (ScoreInt > HighScoreInt / 2)
                {
                    Player.GetComponent<Animator>().Play("WinAnimation");
                }
                else
                {
                    Player.GetComponent<Animator>().Play("DefeatAnimation");
                }
            }
            else
            {
                Player.GetComponent<Animator>().Play("DefeatAnimation");
            }
        }
        if (GameModeInt == 7)
        {
            if (ScoreInt != 0)
            {

            
            int HighScoreInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("HighscoreBarelChallange");
            if (ScoreInt > HighScoreInt)
            {
                Player.GetComponent<Animator>().Play("VictoryJump2");
            }
            else if (ScoreInt > HighScoreInt / 2)
            {
                Player.GetComponent<Animator>().Play("WinAnimation");
            }
            else
            {
                Player.GetComponent<Animator>().Play("DefeatAnimation");
            }
            }
            else
            {
                Player.GetComponent<Animator>().Play("DefeatAnimation");
            }
        }
        if (GameModeInt == 8)
        {
            int HighScoreInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("HighscoreWheels");
            if (ScoreInt != 0)
            {

                if (ScoreInt > HighScoreInt)
                {
                    Player.GetComponent<Animator>().Play("VictoryJump2");
                }
                else if (ScoreInt > HighScoreInt / 2)
                {
                    Player.GetComponent<Animator>().Play("WinAnimation");
                }
                else
                {
                    Player.GetComponent<Animator>().Play("DefeatAnimation");
                }
            }
            else
            {
                Player.GetComponent<Animator>().Play("DefeatAnimation");
            }
        }


        PlayerRightPos.transform.position = StartPosPlayerRight;
        PlayerRightPos.transform.eulerAngles = StartRotationPlayerRight;


        GetComponent<Animator>().enabled = true;
        GetComponent<Animator>().Play("EndAnimation");
        // Clock and text are zeroed. Outside target mode the multiplier and counter return to x1
        // and 0; target mode leaves them as they are.
        Timer = 0;
        TimerText.text = "0";
        if (GameModeInt!=2)
        {
            MultiPlayer = 1;
            MultiPlayerText.text = "x" + MultiPlayer.ToString();
            MultiplierCounter = 0;
        }
        
        for (int i = 0; i < MultiPlayerProgress.Length; i++)
        {
            MultiPlayerProgress[i].SetActive(false);
        }
        // Clearing StartBool stops Update's countdown and end checks. Input is disabled before
        // ShootScript.ResetGame2 puts the ball back.
        StartBool = false;
        GetComponent<MouseSwipe>().enabled = false;
        GetComponent<ShootScript>().enabled = false;

        //Ball back to zero
        GetComponent<ShootScript>().ResetGame2();
        IceTimeGO.GetComponent<GameSounds>().PlayEndSoundF();

        // Wind is switched off in every mode, though only modes 1, 3 and 4 switch it on.
        WindGO.GetComponent<WindScript>().WindOnBool = false;
    }
}
