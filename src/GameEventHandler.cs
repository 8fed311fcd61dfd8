/*
 * Runs one timed round of a barrier-dodging game. Start resets the shared static flags and starts
 * the intro coroutines. Update then advances mainTimer and, keyed on diceStep, fires one scheduled
 * step every 4 seconds from 4 s to 192 s. Steps raise multiplier, change other objects through
 * their static fields, and call dice methods that pick a random Anim*Trig coroutine; those
 * coroutines move the four barriers through Bar1Trig to Bar4Trig and add timed rewards to score.
 * Near-miss points grow separately in Update and are paid out when nearActive drops. GameOver is
 * reached through gameOverOn, Escape or the final step; it freezes the round, and the trophy
 * coroutines and NextLabelCount record and show progress in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameEventHandler : MonoBehaviour
{
    /// <summary>
    /// Static, so the value is shared by every instance and outlives a scene reload; that is why
    /// Start sets it again. Start makes it true and GameOver makes it false. Each Anim*Trig
    /// sequence tests it on entry and again at its random branch points, but not after every yield.
    /// </summary>
    [System.NonSerialized] public static bool gameActive;
    /// <summary>
    /// When another object sets this true, the next Update ends the round with GameOver(1) and
    /// clears it. This class never sets it true itself.
    /// </summary>
    [System.NonSerialized] public static bool gameOverOn;
    /// <summary>
    /// Starts at 1, becomes 2 at the 64 s step and 3 at the 124 s step. Update copies it into
    /// ScoreColor.colorSwitch each time a near-miss reward is paid, so the payout colour follows
    /// the current stage.
    /// </summary>
    [System.NonSerialized] public static int globalMaterialNumber;
    /// <summary>
    /// While true, Update grows nearTempScore every frame and marks a payout as pending. The frame
    /// it is false again with a payout pending, the accumulated value is added to score.
    /// </summary>
    [System.NonSerialized] public static bool nearActive;
    /// <summary>
    /// Grows nearTempScore like nearActive does, but does not mark a payout as pending. Growth made
    /// while only this flag is true is paid with the next nearActive payout.
    /// </summary>
    [System.NonSerialized] public static bool nearMoving;
    /// <summary>
    /// Holds the most recent sequence reward. It is written just before each tempScoreText prefab
    /// is spawned, which lets that object read the amount it shows.
    /// </summary>
    [System.NonSerialized] public static int tempScore;
    /// <summary>
    /// Near-miss counter, truncated to an int after every frame's increase. Start sets it to 0; the
    /// payout in Update adds it to score but does not clear it here.
    /// </summary>
    [System.NonSerialized] public static int nearTempScore;
    /// <summary>
    /// False until the first scheduled step at 4 s turns it on, and false again from GameOver
    /// onward.
    /// </summary>
    [System.NonSerialized] public static bool scoreTextActive;

    /// <summary>
    /// Spawned on each level-up step at this object's position with no rotation: levelUp1 for the
    /// 12, 32 and 52 s steps, levelUp2 for 64, 96 and 112 s, levelUp3 from 128 s onward.
    /// </summary>
    public GameObject levelUp1;
    public GameObject levelUp2;
    public GameObject levelUp3;
    /// <summary>
    /// tempScoreText is spawned after every sequence reward. tempNearScoreText is spawned at
    /// nearScoreText's position when a near-miss reward is paid.
    /// </summary>
    public GameObject tempScoreText;
    public GameObject tempNearScoreText;
    /// <summary>
    /// One-off spawns from the schedule: rocket at 72 s, raceTrack at 124 s and awesome when the
    /// round is finished by the final step.
    /// </summary>
    public GameObject rocket;
    public GameObject gameText;
    public GameObject overText;
    /// <summary>
    /// Trophy banners: trophy1Unlock and trophy2Unlock come from Trophy1Check and Trophy2Check, and
    /// trophy3Unlock and trophy4Unlock come from TrophyEndCheck. spaceUnlock and planetUnlock
    /// follow their trophy 4 s later.
    /// </summary>
    public GameObject trophy1Unlock;
    public GameObject trophy2Unlock;
    public GameObject trophy3Unlock;
    public GameObject trophy4Unlock;
    public GameObject spaceUnlock;
    public GameObject planetUnlock;
    public GameObject raceTrack;
    public GameObject awesome;

    /// <summary>
    /// gameOverSound plays only for GameOver(1). levelUpSound plays as a one-shot on each level-up
    /// step, alongside the music started in Update.
    /// </summary>
    public AudioClip gameOverSound;
    public AudioClip levelUpSound;

    /// <summary>
    /// Main fills these references with GetComponent. The rest of the class reaches all of these
    /// types through their static members, not through these fields.
    /// </summary>
    public Timer timer;
    public Translucent translucent;
    public Fader fader;
    public FaderSprite faderSprite;

    public EdgeLeft edgeLeft;
    public EdgeRight edgeRight;
    public GameObject faderX;
    public GameObject goal;

    public Flash1 flash1;
    public Flash2 flash2;
    public Flash3 flash3;
    public Flash4 flash4;
    public Flash5 flash5;
    public Flash6 flash6;
    public Flash7 flash7;
    public Flash8 flash8;
    public Flash9 flash9;

    public Barrier1 bar1;
    public Barrier2 bar2;
    public Barrier3 bar3;
    public Barrier4 bar4;

    public Barrier1Ext bar1Ext;
    public Barrier4Ext bar4Ext;

    public BarTens barTens;
    public BarUnits barUnits;
    public BarCounts barCounts;
    public BarColon barColon;
    public SpectrumAnalyzer spectrumAnalyzer;
    public SpectrumBlockFadeOut spectrumBlockFadeOut;

    public OuterLeftDoor outerLeftDoor;
    public OuterRightDoor outerRightDoor;
    public InnerLeftDoor innerLeftDoor;
    public InnerRightDoor innerRightDoor;

    public GameOverTitleText gameOverTitleText;
    public GetTime getTime;
    public GetScore getScore;
    public WinTitle winTitle;
    public Example example;

    public BackDrop backdrop;
    public AltiLeft altiLeft;
    public AltiRight altiRight;
    public MultiColor multiColor;
    public ScoreColor scoreColor;
    public NearText nearText;
    public NearMovingText nearMovingText;
    public NearMiss1 nearMiss1;
    public NearMiss2 nearMiss2;
    public NearMiss3 nearMiss3;
    public NearMiss4 nearMiss4;
    public CloudSpawner cloudSpawner;
    public ConsoleScreen consoleScreen;

    public BlackAlpha blackAlpha;
    public GoRight goRight;
    public GOLeft goLeft;
    public TimeAndScore timeAndScore;
    public Floor floor;
    public ArrowSpawner arrowSpawner;

    public RetryButtonCollider retryButtonCollider;
    public MenuButtonCollider menuButtonCollider;

    public Color black;

    /// <summary>
    /// Seconds counted from the moment timerDelay unlocks the timer. It stops growing once GameOver
    /// locks the timer again. Both the 4-second schedule and the Escape gate read it.
    /// </summary>
    float mainTimer;
    /// <summary>
    /// mainTimer truncated to hundredths, e.g. 12.3456 * 100 = 1234.56, floored to 1234, divided
    /// back to 12.34.
    /// </summary>
    float timerDelta;
    /// <summary>
    /// Running total. Sequence rewards and near-miss payouts add to it, and Update writes it to
    /// PlayerPrefs "Score" every frame.
    /// </summary>
    int score = 0;
    public TextMesh scoreText;
    public TextMesh multiText;
    public TextMesh nearScoreText;
    public TextMesh nextLabel;
    bool intoBlack = false;
    /// <summary>
    /// Doubles every sequence reward. For example Anim1Trig(1) at multiplier 1.0 gives (int)(10 *
    /// 1.0 * 2) = 20 points, and Anim1Trig(3) at 1.5 gives (int)(50 * 1.5 * 2) = 150.
    /// </summary>
    float booster = 2f;
    /// <summary>
    /// True means no near-miss reward is waiting. It is cleared while nearActive is true and set
    /// back after the payout, so each nearActive episode pays once.
    /// </summary>
    bool tempScoreGen;
    /// <summary>
    /// Guards the final step so TrophyEndCheck and GameOver(2) start once, even though diceStep
    /// stays at 47 and the step's time test keeps passing.
    /// </summary>
    bool gameEnded = false;
    /// <summary>
    /// Set by every path that calls GameOver, so Escape cannot start a second game-over after the
    /// round has already ended.
    /// </summary>
    bool backButtonPressed = false;

    public int step = 0;
    public int subStep = 0;
    /// <summary>
    /// Shared by the dice methods and by Anim2Trig types 3 and 4 and Anim3Trig type 4, which roll
    /// it again. secondDice and levelFiveDice(2) read the value left by an earlier roll instead of
    /// rolling.
    /// </summary>
    public int rolledNumber = 0;
    /// <summary>
    /// Second roll, used only inside Anim3Trig types 2, 3 and 4 to choose which barrier pattern
    /// follows the first one.
    /// </summary>
    public int rolledSubNumber = 0;
    public int rolledSubSubNumber = 0;
    /// <summary>
    /// Rises in 0.1 steps from 1.0 to 2.0 on the level-up steps. It scales each sequence reward,
    /// the near-miss growth rate and the barrier speeds passed through Bar1Trig to Bar4Trig.
    /// GameOver sets it back to 1.
    /// </summary>
    public float multiplier = 1f;
    /// <summary>
    /// Index of the next scheduled step, 0 to 47. Step n fires once, when mainTimer reaches 4 * (n
    /// + 1) seconds: step 0 at 4 s, step 15 at 64 s, step 47 at 192 s.
    /// </summary>
    public int diceStep = 0;
    /// <summary>
    /// Keeps the 63 s door opening to a single frame. That event is gated by this flag instead of
    /// by diceStep.
    /// </summary>
    public bool doorLocked = false;
    /// <summary>
    /// True for the first 0.25 s after Start and again after GameOver, so mainTimer counts only
    /// live play.
    /// </summary>
    public bool timerLocked = true;
    /// <summary>
    /// One-frame request: timerDelay sets it, and the next Update starts the music and clears it.
    /// </summary>
    public bool audioOn = false;

    /// <summary>
    /// Puts the round back to its opening state. Most of the statics written here keep their values
    /// across scene loads, so a retry would otherwise inherit the last round's flags. It then
    /// starts the timer unlock and the barrier intro.
    /// </summary>
    public virtual void Start()
    {
        gameActive = true;
        nearActive = false;
        nearMoving = false;
        score = 0;
        // These opening texts last at most one frame, because Update rewrites both labels every
        // frame in its own format.
        scoreText.text = "Score: 0";
        multiText.text = "x1.0";
        nearScoreText.text = string.Empty;
        gameOverOn = false;
        globalMaterialNumber = 1;
        diceStep = 0;
        multiplier = 1f;
        rolledNumber = 0;
        mainTimer = 0f;
        timerLocked = true;
        audioOn = false;
        diceStep = 0;
        doorLocked = false;
        gameActive = true;
        // The timer unlocks 0.25 s after Start. Every schedule time is counted from that unlock,
        // so the first step fires about 4.25 s after the scene starts.
        StartCoroutine(timerDelay());
        StartCoroutine(BarrierInitialLerps());
        // Sets the other objects' shared modes to their in-play values. Several are changed again
        // by the schedule and by GameOver.
        Fader.gameMode = 1;
        SpectrumBlockFadeOut.colorLerpType = 2;
        nearTempScore = 0;
        tempScoreGen = true;
        scoreTextActive = false;
        gameEnded = false;
        backButtonPressed = false;
    }

    /// <summary>
    /// After a quarter second, lets mainTimer start counting and asks Update to start the music in
    /// the same frame it becomes true.
    /// </summary>
    public virtual IEnumerator timerDelay()
    {
        yield return new WaitForSeconds(0.25f);
        timerLocked = false;
        audioOn = true;
    }

    /// <summary>
    /// Spawns the goal at once, then brings in the barriers in order 1 to 4, each 0.5 s after the
    /// last, with a small screen shake 0.25 s after each. The timeline is goal 0 s, Barrier1 2.0 s,
    /// Barrier2 2.5 s, Barrier3 3.0 s, Barrier4 3.5 s, and the last shake at 3.75 s, all before the
    /// first scheduled step.
    /// </summary>
    public virtual IEnumerator BarrierInitialLerps()
    {
        Instantiate(goal, transform.position, Quaternion.identity);
        yield return new WaitForSeconds(2);
        Barrier1.lerpType = 1;
        yield return new WaitForSeconds(.25f);
        ScreenShake.shake = .1f;
        yield return new WaitForSeconds(.25f);
        Barrier2.lerpType = 1;
        yield return new WaitForSeconds(.25f);
        ScreenShake.shake = .1f;
        yield return new WaitForSeconds(.25f);
        Barrier3.lerpType = 1;
        yield return new WaitForSeconds(.25f);
        ScreenShake.shake = .1f;
        yield return new WaitForSeconds(.25f);
        Barrier4.lerpType = 1;
        yield return new WaitForSeconds(.25f);
        ScreenShake.shake = .1f;
    }

    /// <summary>
    /// Each frame this handles Escape, advances mainTimer, starts the music once, fires any
    /// scheduled steps that are due, updates the near-miss counter and its payout, refreshes both
    /// labels, saves the score, and reacts to gameOverOn.
    /// </summary>
    public virtual void Update()
    {
        // Unity also reports the Android back button as Escape.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (backButtonPressed == false)
            {
                // Escape is ignored during the first 4 s of the timer, while the barriers are
                // still entering. After that it ends the round with GameOver(1) once.
                if (mainTimer >= 4)
                {
                    GameOver(1);
                    backButtonPressed = true;
                }
            }
        }
        if (timerLocked == false)
        {
            // The first frame after the unlock already adds that frame's deltaTime.
            mainTimer += Time.deltaTime;
            timerDelta = Mathf.Floor(mainTimer * 100f) / 100f;
        }
        // Plays this object's AudioSource from the start and tells NearText that audio is live;
        // clearing audioOn keeps Play from restarting the track every frame.
        if (audioOn == true)
        {
            NearText.audioOn = true;
            audio.Play();
            audioOn = false;
        }
        // Every step block has this shape: a time threshold plus an exact diceStep match, with the
        // increment inside. The blocks are tested in rising order within one frame, so a frame
        // long enough to cross several thresholds runs several steps back to back.
        if (mainTimer >= 4f)
        {
            if (diceStep == 0)
            {
                // All four barriers take stage-1 material here, when play begins. The 64 s step
                // moves them to material 2.
                Barrier1.materialNumber = 1;
                Barrier2.materialNumber = 1;
                Barrier3.materialNumber = 1;
                Barrier4.materialNumber = 1;
                scoreTextActive = true;
                BlackAlpha.alphaType = 1;
                firstDice();
                diceStep += 1;
            }
        }
        // Plays the opposite single-barrier pattern to the one rolled at 4 s, so the first two
        // sequences cover both sides once.
        if (mainTimer >= 8f)
        {
            if (diceStep == 1)
            {
                secondDice();
                diceStep += 1;
            }
        }
        // First level-up. Level-up steps share a pattern: a shake, a banner, the level-up sound, a
        // MultiColor highlight, and a new multiplier. This one also switches ConsoleScreen to lerp
        // mode 2.
        if (mainTimer >= 12f)
        {
            if (diceStep == 2)
            {
                ScreenShake.shake = .2f;
                Instantiate(levelUp1, transform.position, Quaternion.identity);
                audio.PlayOneShot(levelUpSound);
                MultiColor.colorSwitch = 1;
                MultiColor.colorHold = true;
                MultiColor.scaleUp = true;
                ConsoleScreen.lerpType = 2;
                multiplier = 1.1f;

                // The roll happens after multiplier becomes 1.1, so the chosen sequence already
                // pays and moves at the new rate.
                levelOneDice();
                diceStep += 1;
            }
        }
        if (mainTimer >= 16f)
        {
            if (diceStep == 3)
            {
                levelOneDice();
                diceStep += 1;
            }
        }
        if (mainTimer >= 20f)
        {
            if (diceStep == 4)
            {
                // A fixed all-four-barrier sequence here instead of a random roll.
                StartCoroutine(Anim4Trig(1));
                diceStep += 1;
            }
        }
        if (mainTimer >= 24f)
        {
            if (diceStep == 5)
            {
                // Tells SpectrumAnalyzer from 24 s onward that the edges may be used.
                SpectrumAnalyzer.edgesUnlocked = true;
                levelOneDice();
                diceStep += 1;
            }
        }
        if (mainTimer >= 28f)
        {
            if (diceStep == 6)
            {
                levelOneDice();
                diceStep += 1;
            }
        }
        if (mainTimer >= 32f)
        {
            if (diceStep == 7)
            {
                // Second level-up, at 32 s. It also starts the inner doors' first move, and it
                // plays a fixed Anim2Trig(3) instead of rolling.
                InnerLeftDoor.firstMove = true;
                InnerRightDoor.firstMove = true;
                ScreenShake.shake = .2f;
                Instantiate(levelUp1, transform.position, Quaternion.identity);
                audio.PlayOneShot(levelUpSound);
                MultiColor.colorSwitch = 1;
                MultiColor.colorHold = true;
                MultiColor.scaleUp = true;
                multiplier = 1.2f;
                // Anim2Trig(3) rolls its own side, and that roll overwrites rolledNumber.
                StartCoroutine(Anim2Trig(3));
                diceStep += 1;
            }
        }
        if (mainTimer >= 36f)
        {
            if (diceStep == 8)
            {
                // levelTwoDice type 1 is used for 36 to 44 s and type 2 for 56 to 60 s; the type 2
                // table adds Anim2Trig(4).
                levelTwoDice(1);
                diceStep += 1;
            }
        }
        if (mainTimer >= 40f)
        {
            if (diceStep == 9)
            {
                levelTwoDice(1);
                diceStep += 1;
            }
        }
        if (mainTimer >= 44f)
        {
            if (diceStep == 10)
            {
                levelTwoDice(1);
                diceStep += 1;
            }
        }
        if (mainTimer >= 48f)
        {
            if (diceStep == 11)
            {
                StartCoroutine(Anim2Trig(4));
                diceStep += 1;
            }
        }
        if (mainTimer >= 52f)
        {
            if (diceStep == 12)
            {
                // Barrier yieldTime goes down in stages: 0.4 at 52 s, 0.35 at 64 s, 0.25 at 128 s.
                Barrier1.yieldTime = 0.4f;
                Barrier2.yieldTime = 0.4f;
                Barrier3.yieldTime = 0.4f;
                Barrier4.yieldTime = 0.4f;
                ScreenShake.shake = .2f;
                Instantiate(levelUp1, transform.position, Quaternion.identity);
                audio.PlayOneShot(levelUpSound);
                MultiColor.colorSwitch = 1;
                MultiColor.colorHold = true;
                MultiColor.scaleUp = true;
                multiplier = 1.3f;
                StartCoroutine(Anim4Trig(2));
                diceStep += 1;
            }
        }
        if (mainTimer >= 56f)
        {
            if (diceStep == 13)
            {
                levelTwoDice(2);
                diceStep += 1;
            }
        }
        if (mainTimer >= 60f)
        {
            if (diceStep == 14)
            {
                levelTwoDice(2);
                diceStep += 1;
            }
        }

        // One second before the 64 s stage change, this opens all four doors and starts the colour
        // and alpha transitions on the surrounding objects. It is gated by doorLocked, so it has
        // no diceStep slot.
        if (mainTimer >= 63f)
        {
            if (doorLocked == false)
            {
                Fader.colorLerpType = 1;
                EdgeLeft.colorLerpType = 1;
                EdgeRight.colorLerpType = 1;
                doorOpen();
                doorLocked = true;
                BarTens.alphaIsTriggered = true;
                BarUnits.alphaIsTriggered = true;
                BarCounts.alphaIsTriggered = true;
                BarColon.alphaIsTriggered = true;
                SpectrumBlockFadeOut.colorLerpType = 1;
                ScoreColor.colorLerpType = 2;
                MultiColor.colorLerpType = 2;
                ConsoleScreen.lerpType = 1;
                Translucent.alphaLerpType = 1;
                FaderSprite.colorLerpType = 2;
            }
        }
        // Stage 2 begins. globalMaterialNumber and the barriers' material move to 2, yieldTime
        // drops to 0.35, and Trophy1Check awards its trophy the first time any run reaches 64 s.
        if (mainTimer >= 64f)
        {
            if (diceStep == 15)
            {
                ScreenShake.shake = .2f;
                Instantiate(levelUp2, transform.position, Quaternion.identity);
                audio.PlayOneShot(levelUpSound);
                MultiColor.colorSwitch = 2;
                MultiColor.colorHold = true;
                MultiColor.scaleUp = true;
                globalMaterialNumber = 2;
                Barrier1.materialNumber = 2;
                Barrier2.materialNumber = 2;
                Barrier3.materialNumber = 2;
                Barrier4.materialNumber = 2;
                Barrier1.yieldTime = 0.35f;
                Barrier2.yieldTime = 0.35f;
                Barrier3.yieldTime = 0.35f;
                Barrier4.yieldTime = 0.35f;
                multiplier = 1.4f;
                StartCoroutine(Anim3Trig(3));
                StartCoroutine(Trophy1Check());
                diceStep += 1;
            }
        }
        if (mainTimer >= 68f)
        {
            if (diceStep == 16)
            {
                // levelThreeDice(2) can roll Anim3Trig(4), which adds one to diceStep itself. With
                // the increment here, diceStep then advances by two, so the next 4-second slot
                // (here the 72 s rocket step) is passed over while that sequence runs about 7.25
                // s.
                levelThreeDice(2);
                diceStep += 1;
            }
        }
        if (mainTimer >= 72f)
        {
            if (diceStep == 17)
            {
                // Spawned only when the 72 s slot fires; the 68 s roll can pass over this slot, as
                // noted above.
                Instantiate(rocket, transform.position, Quaternion.identity);
                levelThreeDice(2);
                diceStep += 1;
            }
        }
        if (mainTimer >= 76f)
        {
            if (diceStep == 18)
            {
                // Type 1 of levelThreeDice has no Anim3Trig(4) case, so this roll never advances
                // diceStep by itself.
                levelThreeDice(1);
                diceStep += 1;
            }
        }
        if (mainTimer >= 80f)
        {
            if (diceStep == 19)
            {
                StartCoroutine(Anim3Trig(2));
                diceStep += 1;
            }
        }
        if (mainTimer >= 84f)
        {
            if (diceStep == 20)
            {
                levelThreeDice(2);
                diceStep += 1;
            }
        }
        if (mainTimer >= 88f)
        {
            if (diceStep == 21)
            {
                levelThreeDice(2);
                diceStep += 1;
            }
        }
        if (mainTimer >= 92f)
        {
            if (diceStep == 22)
            {
                levelThreeDice(1);
                diceStep += 1;
            }
        }
        if (mainTimer >= 96f)
        {
            if (diceStep == 23)
            {
                ScreenShake.shake = .2f;
                Instantiate(levelUp2, transform.position, Quaternion.identity);
                audio.PlayOneShot(levelUpSound);
                MultiColor.colorSwitch = 2;
                MultiColor.colorHold = true;
                MultiColor.scaleUp = true;
                // Also changes BackDrop to colour type 1 and follows with two fixed Anim1Trig
                // sequences at 96 and 100 s.
                multiplier = 1.5f;
                StartCoroutine(Anim1Trig(3));
                BackDrop.colorType = 1;
                diceStep += 1;
            }
        }
        if (mainTimer >= 100f)
        {
            if (diceStep == 24)
            {
                StartCoroutine(Anim1Trig(4));
                diceStep += 1;
            }
        }
        if (mainTimer >= 104f)
        {
            if (diceStep == 25)
            {
                // levelFourDice type 2 offers six sequences; type 1 adds Anim2Trig(4) for seven.
                levelFourDice(2);
                diceStep += 1;
            }
        }
        if (mainTimer >= 108f)
        {
            if (diceStep == 26)
            {
                levelFourDice(1);
                diceStep += 1;
            }
        }
        if (mainTimer >= 112f)
        {
            if (diceStep == 27)
            {
                ScreenShake.shake = .2f;
                Instantiate(levelUp2, transform.position, Quaternion.identity);
                audio.PlayOneShot(levelUpSound);
                MultiColor.colorSwitch = 2;
                MultiColor.colorHold = true;
                MultiColor.scaleUp = true;
                multiplier = 1.6f;
                StartCoroutine(Anim2Trig(5));
                diceStep += 1;
            }
        }
        if (mainTimer >= 116f)
        {
            if (diceStep == 28)
            {
                StartCoroutine(Anim2Trig(6));
                diceStep += 1;
            }
        }
        if (mainTimer >= 120f)
        {
            if (diceStep == 29)
            {
                levelFourDice(2);
                diceStep += 1;
            }
        }
        // Stage 3 begins here without a level-up banner. MultiColor switches to colour 3, the race
        // track appears, the backdrop changes again, Trophy2Check runs, and globalMaterialNumber
        // becomes 3.
        if (mainTimer >= 124f)
        {
            if (diceStep == 30)
            {
                MultiColor.colorSwitch = 3;
                SpectrumBlockFadeOut.colorLerpType = 3;
                levelFourDice(1);
                Instantiate(raceTrack, transform.position, Quaternion.identity);
                BackDrop.colorType = 2;
                StartCoroutine(Trophy2Check());
                // Only the shared stage number changes here; the barriers keep material 2.
                globalMaterialNumber = 3;
                diceStep += 1;
            }
        }
        // Level-up at 128 s. yieldTime drops to 0.25, the edges, fader, bar digits, translucent
        // layer and colour labels move to their third lerp modes, and levelFiveDice type 4 rolls
        // among nine sequences.
        if (mainTimer >= 128f)
        {
            if (diceStep == 31)
            {
                Barrier1.yieldTime = 0.25f;
                Barrier2.yieldTime = 0.25f;
                Barrier3.yieldTime = 0.25f;
                Barrier4.yieldTime = 0.25f;
                ScreenShake.shake = .2f;
                Instantiate(levelUp3, transform.position, Quaternion.identity);
                audio.PlayOneShot(levelUpSound);
                MultiColor.colorSwitch = 2;
                MultiColor.colorHold = true;
                MultiColor.scaleUp = true;
                multiplier = 1.7f;
                EdgeLeft.colorLerpType = 3;
                EdgeRight.colorLerpType = 3;
                Fader.colorLerpType = 3;
                BarColon.colorLerpType = 2;
                BarCounts.colorLerpType = 2;
                BarUnits.colorLerpType = 2;
                BarTens.colorLerpType = 2;
                Translucent.alphaLerpType = 2;
                ScoreColor.colorLerpType = 3;
                MultiColor.colorLerpType = 3;
                FaderSprite.colorLerpType = 3;
                levelFiveDice(4);
                diceStep += 1;
            }
        }
        if (mainTimer >= 132f)
        {
            if (diceStep == 32)
            {
                levelFiveDice(4);
                diceStep += 1;
            }
        }
        if (mainTimer >= 136f)
        {
            if (diceStep == 33)
            {
                levelFiveDice(4);
                diceStep += 1;
            }
        }
        if (mainTimer >= 140f)
        {
            if (diceStep == 34)
            {
                // Type 3 offers seven sequences. Cloud spawning also stops from 140 s onward.
                levelFiveDice(3);
                CloudSpawner.spawnerOn = false;
                diceStep += 1;
            }
        }
        if (mainTimer >= 144f)
        {
            if (diceStep == 35)
            {
                ScreenShake.shake = .2f;
                Instantiate(levelUp3, transform.position, Quaternion.identity);
                audio.PlayOneShot(levelUpSound);
                MultiColor.colorSwitch = 2;
                MultiColor.colorHold = true;
                MultiColor.scaleUp = true;
                multiplier = 1.8f;
                StartCoroutine(Anim4Trig(2));
                diceStep += 1;
            }
        }
        if (mainTimer >= 148f)
        {
            if (diceStep == 36)
            {
                // From 148 s the rolls come from type 6 (seven sequences) or type 5, which has the
                // same table without Anim3Trig(4).
                levelFiveDice(6);
                diceStep += 1;
            }
        }
        if (mainTimer >= 152f)
        {
            if (diceStep == 37)
            {
                levelFiveDice(6);
                diceStep += 1;
            }
        }
        if (mainTimer >= 156f)
        {
            if (diceStep == 38)
            {
                levelFiveDice(5);
                diceStep += 1;
            }
        }
        if (mainTimer >= 160f)
        {
            if (diceStep == 39)
            {
                ScreenShake.shake = .2f;
                Instantiate(levelUp3, transform.position, Quaternion.identity);
                audio.PlayOneShot(levelUpSound);
                MultiColor.colorSwitch = 2;
                MultiColor.colorHold = true;
                MultiColor.scaleUp = true;
                multiplier = 1.9f;
                StartCoroutine(Anim4Trig(2));
                diceStep += 1;
            }
        }
        if (mainTimer >= 164f)
        {
            if (diceStep == 40)
            {
                levelFiveDice(6);
                diceStep += 1;
            }
        }
        if (mainTimer >= 168f)
        {
            if (diceStep == 41)
            {
                levelFiveDice(6);
                diceStep += 1;
            }
        }
        if (mainTimer >= 172f)
        {
            if (diceStep == 42)
            {
                levelFiveDice(6);
                diceStep += 1;
            }
        }
        if (mainTimer >= 176f)
        {
            if (diceStep == 43)
            {
                // Last level-up, at 176 s: multiplier reaches its top value 2.0 and a sequence is
                // rolled in the same step.
                ScreenShake.shake = .2f;
                Instantiate(levelUp3, transform.position, Quaternion.identity);
                audio.PlayOneShot(levelUpSound);
                MultiColor.colorSwitch = 2;
                MultiColor.colorHold = true;
                MultiColor.scaleUp = true;
                multiplier = 2f;
                levelFiveDice(6);
                diceStep += 1;
            }
        }
        if (mainTimer >= 180f)
        {
            if (diceStep == 44)
            {
                levelFiveDice(6);
                diceStep += 1;
            }
        }
        if (mainTimer >= 184f)
        {
            if (diceStep == 45)
            {
                levelFiveDice(6);
                diceStep += 1;
            }
        }
        if (mainTimer >= 188f)
        {
            if (diceStep == 46)
            {
                levelFiveDice(5);
                diceStep += 1;
            }
        }
        // Finishing the track. TrophyEndCheck is started before GameOver on purpose: it runs
        // synchronously up to its first yield, so any trophy it writes at once is already in
        // PlayerPrefs when GameOver's NextLabelCount reads them.
        if (mainTimer >= 192f)
        {
            if (diceStep == 47)
            {
                if (gameEnded == false)
                {
                    StartCoroutine(TrophyEndCheck());
                    GameOver(2);
                    // Blocks a later Escape from running GameOver(1) on top of this ending.
                    backButtonPressed = true;
                    gameEnded = true;
                }
            }
        }

        // The counter grows by deltaTime * 100 * multiplier and is truncated every frame. At about
        // 0.0167 s per frame and multiplier 1.0, 0 + 1.67 becomes 1, then 1 + 1.67 becomes 2, so
        // it gains 1 per frame; at 2.0 it gains 3 per frame. If both flags are true in the same
        // frame, it grows twice.
        if (nearActive == true)
        {
            nearTempScore = (int)(nearTempScore + Time.deltaTime * 100 * multiplier);
            nearScoreText.text = "[" + nearTempScore + "]";
            // Marks a payout as pending for when nearActive turns false.
            tempScoreGen = false;
        }
        if (nearMoving == true)
        {
            nearTempScore = (int)(nearTempScore + Time.deltaTime * 100 * multiplier);
            nearScoreText.text = "[" + nearTempScore + "]";
        }
        // Pays the pending near-miss reward once. It clears the bracketed text, spawns the
        // floating copy where that text was, colours the score display by stage, adds the counter
        // to score and shakes the screen.
        if (nearActive == false)
        {
            if (tempScoreGen == false)
            {
                ScoreColor.colorSwitch = globalMaterialNumber;
                nearScoreText.text = string.Empty;
                Instantiate(tempNearScoreText, nearScoreText.transform.position, Quaternion.identity);
                ScoreColor.scaleUp = true;
                score += nearTempScore;
                ScreenShake.shake = 0.15f;
                tempScoreGen = true;
            }
        }
        // A float prints with no forced decimals, so 1.0 shows as "Speed: x1" and 1.1 as "Speed:
        // x1.1".
        multiText.text = "Speed: x" + multiplier;
        scoreText.text = score + " points";

        // Written every frame, so the stored score tracks the live total, including points added
        // after the round ends.
        PlayerPrefs.SetInt("Score", score);

        // This flag is consumed within one frame, so one signal ends the round once.
        if (gameOverOn == true)
        {
            GameOver(1);
            backButtonPressed = true;
            gameOverOn = false;
        }
    }

    /// <summary>
    /// Picks 1 or 2: Random.Range(1f, 2.9999f) returns a value from 1 up to 2.9999, which floors to
    /// 1 or 2 with near-equal odds. The result stays in rolledNumber for secondDice to read 4 s
    /// later.
    /// </summary>
    public virtual void firstDice()
    {
        rolledNumber = (int)Mathf.Floor(UnityEngine.Random.Range(1f, 2.9999f));
        switch (rolledNumber)
        {
            case 1:
                StartCoroutine(Anim1Trig(1));
                break;
            case 2:
                StartCoroutine(Anim1Trig(2));
                break;
        }
    }

    /// <summary>
    /// Reads rolledNumber without rolling and plays the other side: 1 at 4 s gives Anim1Trig(2)
    /// now, and 2 gives Anim1Trig(1). Only Anim1Trig runs between the two steps, and it does not
    /// touch rolledNumber.
    /// </summary>
    public virtual void secondDice()
    {
        switch (rolledNumber)
        {
            case 1:
                StartCoroutine(Anim1Trig(2));
                break;
            case 2:
                StartCoroutine(Anim1Trig(1));
                break;
        }
    }

    /// <summary>
    /// Floors a value in [1, 5.9999] to 1 through 5. Anim2Trig(1) and Anim2Trig(2) each get two of
    /// the five outcomes, and Anim3Trig(1) gets one.
    /// </summary>
    public virtual void levelOneDice()
    {
        rolledNumber = (int)Mathf.Floor(UnityEngine.Random.Range(1f, 5.9999f));
        switch (rolledNumber)
        {
            case 1:
                StartCoroutine(Anim2Trig(1));
                break;
            case 2:
                StartCoroutine(Anim2Trig(2));
                break;
            case 3:
                StartCoroutine(Anim2Trig(1));
                break;
            case 4:
                StartCoroutine(Anim2Trig(2));
                break;
            case 5:
                StartCoroutine(Anim3Trig(1));
                break;
        }
    }

    /// <summary>
    /// Type 1 rolls 1 to 9, type 2 rolls 1 to 8. Any other type leaves rolledNumber unchanged and
    /// starts nothing.
    /// </summary>
    public virtual void levelTwoDice(int type)
    {
        if (type == 1)
        {
            // Nine outcomes: Anim2Trig types 1, 2 and 3 each take two, and Anim3Trig takes type 1
            // once and type 2 twice.
            rolledNumber = (int)Mathf.Floor(UnityEngine.Random.Range(1f, 9.9999f));
            switch (rolledNumber)
            {
                case 1:
                    StartCoroutine(Anim2Trig(1));
                    break;
                case 2:
                    StartCoroutine(Anim2Trig(1));
                    break;
                case 3:
                    StartCoroutine(Anim2Trig(2));
                    break;
                case 4:
                    StartCoroutine(Anim2Trig(2));
                    break;
                case 5:
                    StartCoroutine(Anim2Trig(3));
                    break;
                case 6:
                    StartCoroutine(Anim2Trig(3));
                    break;
                case 7:
                    StartCoroutine(Anim3Trig(1));
                    break;
                case 8:
                    StartCoroutine(Anim3Trig(2));
                    break;
                case 9:
                    StartCoroutine(Anim3Trig(2));
                    break;
            }
        }
        if (type == 2)
        {
            // Eight outcomes: Anim2Trig types 1 and 2 twice each, and Anim2Trig 3 and 4 and
            // Anim3Trig 2 and 3 once each.
            rolledNumber = (int)Mathf.Floor(UnityEngine.Random.Range(1f, 8.9999f));
            switch (rolledNumber)
            {
                case 1:
                    StartCoroutine(Anim2Trig(1));
                    break;
                case 2:
                    StartCoroutine(Anim2Trig(1));
                    break;
                case 3:
                    StartCoroutine(Anim2Trig(2));
                    break;
                case 4:
                    StartCoroutine(Anim2Trig(2));
                    break;
                case 5:
                    StartCoroutine(Anim2Trig(3));
                    break;
                case 6:
                    StartCoroutine(Anim2Trig(4));
                    break;
                case 7:
                    StartCoroutine(Anim3Trig(2));
                    break;
                case 8:
                    StartCoroutine(Anim3Trig(3));
                    break;
            }
        }
    }

    /// <summary>
    /// Type 1 rolls 1 to 9 and type 2 rolls 1 to 11. Only type 2 can reach Anim3Trig(4), on rolls 6
    /// and 11, which is what lets a step move diceStep forward by two.
    /// </summary>
    public virtual void levelThreeDice(int type)
    {
        if (type == 1)
        {
            rolledNumber = (int)Mathf.Floor(UnityEngine.Random.Range(1f, 9.9999f));
            switch (rolledNumber)
            {
                case 1:
                    StartCoroutine(Anim2Trig(1));
                    break;
                case 2:
                    StartCoroutine(Anim2Trig(2));
                    break;
                case 3:
                    StartCoroutine(Anim2Trig(3));
                    break;
                case 4:
                    StartCoroutine(Anim3Trig(1));
                    break;
                case 5:
                    StartCoroutine(Anim3Trig(2));
                    break;
                case 6:
                    StartCoroutine(Anim2Trig(1));
                    break;
                case 7:
                    StartCoroutine(Anim2Trig(2));
                    break;
                case 8:
                    StartCoroutine(Anim2Trig(4));
                    break;
                case 9:
                    StartCoroutine(Anim3Trig(3));
                    break;
            }
        }
        if (type == 2)
        {
            // Floors a value in [1, 11.9999] to 1 through 11, so each case has close to a
            // one-in-eleven chance and Anim3Trig(4) about two in eleven.
            rolledNumber = (int)Mathf.Floor(UnityEngine.Random.Range(1f, 11.9999f));
            switch (rolledNumber)
            {
                case 1:
                    StartCoroutine(Anim2Trig(1));
                    break;
                case 2:
                    StartCoroutine(Anim2Trig(2));
                    break;
                case 3:
                    StartCoroutine(Anim2Trig(3));
                    break;
                case 4:
                    StartCoroutine(Anim3Trig(1));
                    break;
                case 5:
                    StartCoroutine(Anim3Trig(2));
                    break;
                case 6:
                    StartCoroutine(Anim3Trig(4));
                    break;
                case 7:
                    StartCoroutine(Anim2Trig(1));
                    break;
                case 8:
                    StartCoroutine(Anim2Trig(2));
                    break;
                case 9:
                    StartCoroutine(Anim2Trig(4));
                    break;
                case 10:
                    StartCoroutine(Anim3Trig(3));
                    break;
                case 11:
                    StartCoroutine(Anim3Trig(4));
                    break;
            }
        }
    }

    /// <summary>
    /// Type 1 rolls 1 to 7 and type 2 rolls 1 to 6. Both include Anim4Trig(2), the four-barrier
    /// sequence, as their last case.
    /// </summary>
    public virtual void levelFourDice(int type)
    {
        if (type == 1)
        {
            rolledNumber = (int)Mathf.Floor(UnityEngine.Random.Range(1f, 7.9999f));
            switch (rolledNumber)
            {
                case 1:
                    StartCoroutine(Anim2Trig(1));
                    break;
                case 2:
                    StartCoroutine(Anim2Trig(2));
                    break;
                case 3:
                    StartCoroutine(Anim2Trig(3));
                    break;
                case 4:
                    StartCoroutine(Anim2Trig(4));
                    break;
                case 5:
                    StartCoroutine(Anim3Trig(2));
                    break;
                case 6:
                    StartCoroutine(Anim3Trig(3));
                    break;
                case 7:
                    StartCoroutine(Anim4Trig(2));
                    break;
            }
        }
        if (type == 2)
        {
            rolledNumber = (int)Mathf.Floor(UnityEngine.Random.Range(1f, 6.9999f));
            switch (rolledNumber)
            {
                case 1:
                    StartCoroutine(Anim2Trig(1));
                    break;
                case 2:
                    StartCoroutine(Anim2Trig(2));
                    break;
                case 3:
                    StartCoroutine(Anim2Trig(3));
                    break;
                case 4:
                    StartCoroutine(Anim3Trig(2));
                    break;
                case 5:
                    StartCoroutine(Anim3Trig(3));
                    break;
                case 6:
                    StartCoroutine(Anim4Trig(2));
                    break;
            }
        }
    }

    /// <summary>
    /// Six tables of later-stage sequences. Types 1, 3, 4, 5 and 6 roll their own number; type 2
    /// reads rolledNumber from the last roll.
    /// </summary>
    public virtual void levelFiveDice(int type)
    {
        if (type == 1)
        {
            rolledNumber = (int)Mathf.Floor(UnityEngine.Random.Range(1f, 2.9999f));
            switch (rolledNumber)
            {
                case 1:
                    StartCoroutine(Anim1Trig(3));
                    break;
                case 2:
                    StartCoroutine(Anim1Trig(4));
                    break;
            }
        }
        if (type == 2)
        {
            // Reads the previous roll: 2 starts Anim2Trig(5), 1 starts Anim2Trig(6), and any
            // larger leftover value starts nothing.
            switch (rolledNumber)
            {
                case 2:
                    StartCoroutine(Anim2Trig(5));
                    break;
                case 1:
                    StartCoroutine(Anim2Trig(6));
                    break;
            }
        }
        if (type == 3)
        {
            rolledNumber = (int)Mathf.Floor(UnityEngine.Random.Range(1f, 7.9999f));
            switch (rolledNumber)
            {
                case 1:
                    StartCoroutine(Anim1Trig(3));
                    break;
                case 2:
                    StartCoroutine(Anim1Trig(4));
                    break;
                case 3:
                    StartCoroutine(Anim2Trig(5));
                    break;
                case 4:
                    StartCoroutine(Anim2Trig(6));
                    break;
                case 5:
                    StartCoroutine(Anim3Trig(2));
                    break;
                case 6:
                    StartCoroutine(Anim3Trig(3));
                    break;
                case 7:
                    StartCoroutine(Anim3Trig(4));
                    break;
            }
        }
        if (type == 4)
        {
            rolledNumber = (int)Mathf.Floor(UnityEngine.Random.Range(1f, 9.9999f));
            switch (rolledNumber)
            {
                case 1:
                    StartCoroutine(Anim1Trig(3));
                    break;
                case 2:
                    StartCoroutine(Anim1Trig(4));
                    break;
                case 3:
                    StartCoroutine(Anim2Trig(3));
                    break;
                case 4:
                    StartCoroutine(Anim2Trig(4));
                    break;
                case 5:
                    StartCoroutine(Anim2Trig(5));
                    break;
                case 6:
                    StartCoroutine(Anim2Trig(6));
                    break;
                case 7:
                    StartCoroutine(Anim3Trig(2));
                    break;
                case 8:
                    StartCoroutine(Anim3Trig(3));
                    break;
                case 9:
                    StartCoroutine(Anim3Trig(4));
                    break;
            }
        }
        if (type == 5)
        {
            rolledNumber = (int)Mathf.Floor(UnityEngine.Random.Range(1f, 6.9999f));
            switch (rolledNumber)
            {
                case 1:
                    StartCoroutine(Anim2Trig(3));
                    break;
                case 2:
                    StartCoroutine(Anim2Trig(4));
                    break;
                case 3:
                    StartCoroutine(Anim2Trig(5));
                    break;
                case 4:
                    StartCoroutine(Anim2Trig(6));
                    break;
                case 5:
                    StartCoroutine(Anim3Trig(2));
                    break;
                case 6:
                    StartCoroutine(Anim3Trig(3));
                    break;
            }
        }
        if (type == 6)
        {
            rolledNumber = (int)Mathf.Floor(UnityEngine.Random.Range(1f, 7.9999f));
            switch (rolledNumber)
            {
                case 1:
                    StartCoroutine(Anim2Trig(3));
                    break;
                case 2:
                    StartCoroutine(Anim2Trig(4));
                    break;
                case 3:
                    StartCoroutine(Anim2Trig(5));
                    break;
                case 4:
                    StartCoroutine(Anim2Trig(6));
                    break;
                case 5:
                    StartCoroutine(Anim3Trig(2));
                    break;
                case 6:
                    StartCoroutine(Anim3Trig(3));
                    break;
                case 7:
                    StartCoroutine(Anim3Trig(4));
                    break;
            }
        }
    }

    /// <summary>
    /// Single-barrier sequences. Types 1 and 3 use Barrier1 and types 2 and 4 use Barrier4. Types 1
    /// and 2 last 0.75 + 2.25 = 3 s and pay 10 base; types 3 and 4 add a state 4 switch half a
    /// second in and pay 50 base. Each reward is (int)(base * multiplier * booster).
    /// </summary>
    public virtual IEnumerator Anim1Trig(int type)
    {
        if (type == 1)
        {
            if (gameActive == true)
            {
                // Barrier state changes here are only requests written to statics that Barrier1
                // reads. Bar1Trig then sets state 3 with a position and speed 0.75 s later.
                Barrier1.stateChange = 2;
                yield return new WaitForSeconds(.75f);
                Flash4.flashIsCalled = true;
                Bar1Trig(true, 3, 4, 10f, 2);
                yield return new WaitForSeconds(2.25f);
                // Each sequence ends by returning the barrier to its resting values: state 1,
                // delay off, speed 6, and position 1 for Barrier1 or 5 for Barrier4.
                Bar1Trig(false, 1, 1, 6f, 1);
                tempScore = (int)(10 * multiplier * booster);
                score += tempScore;
                Instantiate(tempScoreText, transform.position, Quaternion.identity);
                // Forces a full garbage collection each time a sequence pays out.
                System.GC.Collect();
            }
        }
        if (type == 2)
        {
            if (gameActive == true)
            {
                // The same shape as type 1, mirrored on Barrier4 and Flash5, targeting position 2.
                Barrier4.stateChange = 2;
                yield return new WaitForSeconds(.75f);
                Flash5.flashIsCalled = true;
                Bar4Trig(true, 3, 2, 10f, 2);
                yield return new WaitForSeconds(2.25f);
                Bar4Trig(false, 1, 5, 6f, 1);
                tempScore = (int)(10 * multiplier * booster);
                score += tempScore;
                Instantiate(tempScoreText, transform.position, Quaternion.identity);
                System.GC.Collect();
            }
        }
        if (type == 3)
        {
            if (gameActive == true)
            {
                Barrier1.stateChange = 2;
                yield return new WaitForSeconds(.75f);
                Flash1.flashIsCalled = true;
                Flash2.flashIsCalled = true;
                Flash3.flashIsCalled = true;
                Bar1Trig(true, 3, 5, 10f, 2);
                yield return new WaitForSeconds(.5f);
                Barrier1.stateChange = 4;
                yield return new WaitForSeconds(1.5f);
                Bar1Trig(false, 1, 1, 6f, 1);
                tempScore = (int)(50 * multiplier * booster);
                score += tempScore;
                Instantiate(tempScoreText, transform.position, Quaternion.identity);
                System.GC.Collect();
            }
        }
        if (type == 4)
        {
            if (gameActive == true)
            {
                Barrier4.stateChange = 2;
                yield return new WaitForSeconds(.75f);
                Flash1.flashIsCalled = true;
                Flash2.flashIsCalled = true;
                Flash3.flashIsCalled = true;
                Bar4Trig(true, 3, 1, 10f, 2);
                yield return new WaitForSeconds(.5f);
                Barrier4.stateChange = 4;
                yield return new WaitForSeconds(1.5f);
                Bar4Trig(false, 1, 5, 6f, 1);
                tempScore = (int)(50 * multiplier * booster);
                score += tempScore;
                Instantiate(tempScoreText, transform.position, Quaternion.identity);
                System.GC.Collect();
            }
        }

    }

    /// <summary>
    /// Two-barrier sequences. One barrier moves through Bar1Trig or Bar4Trig while the other is
    /// held by raw stateChange values. Types 1 and 2 pay 20 base over 3 s. Types 3 and 4 roll which
    /// side leads and pay twice, 20 then 30 or 40. Types 5 and 6 pay 75 base.
    /// </summary>
    public virtual IEnumerator Anim2Trig(int type)
    {
        if (type == 1)
        {
            if (gameActive == true)
            {
                Barrier1.stateChange = 2;
                yield return new WaitForSeconds(.25f);
                Barrier4.stateChange = 2;
                yield return new WaitForSeconds(.5f);
                Flash4.flashIsCalled = true;
                Bar1Trig(true, 3, 4, 10f, 2);
                // Barrier4 is set to state 3 by itself, with no position or speed, so its speed
                // from the last Bar4Trig remains.
                Barrier4.stateChange = 3;
                yield return new WaitForSeconds(2.25f);
                Bar1Trig(false, 1, 1, 6f, 1);
                Barrier4.stateChange = 1;
                tempScore = (int)(20 * multiplier * booster);
                score += tempScore;
                Instantiate(tempScoreText, transform.position, Quaternion.identity);
                System.GC.Collect();
            }
        }
        if (type == 2)
        {
            if (gameActive == true)
            {
                Barrier1.stateChange = 2;
                yield return new WaitForSeconds(.375f);
                Barrier4.stateChange = 2;
                yield return new WaitForSeconds(.375f);
                Flash5.flashIsCalled = true;
                Barrier1.stateChange = 3;
                Bar4Trig(true, 3, 2, 10f, 2);
                yield return new WaitForSeconds(2.25f);
                Barrier1.stateChange = 1;
                Bar4Trig(false, 1, 5, 6f, 1);
                tempScore = (int)(20 * multiplier * booster);
                score += tempScore;
                Instantiate(tempScoreText, transform.position, Quaternion.identity);
                System.GC.Collect();
            }
        }
        if (type == 3)
        {
            if (gameActive == true)
            {
                Barrier1.stateChange = 2;
                yield return new WaitForSeconds(.25f);
                Barrier4.stateChange = 2;
                // This roll happens before the 0.5 s wait, and the branch reads it after. Another
                // sequence that rolls rolledNumber during that wait can change which branch runs
                // here.
                rolledNumber = (int)Mathf.Floor(UnityEngine.Random.Range(1f, 2.9999f));
                yield return new WaitForSeconds(.5f);
                if (rolledNumber == 1)
                {
                    if (gameActive == true)
                    {
                        Flash4.flashIsCalled = true;
                        Bar1Trig(true, 3, 4, 10f, 2);
                        Barrier4.stateChange = 3;
                        // The first reward is paid halfway. At multiplier 1.2 this is (int)(20 *
                        // 1.2 * 2) = 48, and the closing reward (int)(30 * 1.2 * 2) = 72.
                        yield return new WaitForSeconds(1.5f);
                        tempScore = (int)(20 * multiplier * booster);
                        score += tempScore;
                        Instantiate(tempScoreText, transform.position, Quaternion.identity);
                        Flash1.flashIsCalled = true;
                        Flash3.flashIsCalled = true;
                        Bar1Trig(true, 3, 3, 10f, 2);
                        yield return new WaitForSeconds(.5f);
                        Bar4Trig(true, 3, 3, 10f, 2);
                        yield return new WaitForSeconds(1f);
                        Bar1Trig(false, 1, 1, 6f, 1);
                        Bar4Trig(false, 1, 5, 6f, 1);
                        tempScore = (int)(30 * multiplier * booster);
                        score += tempScore;
                        Instantiate(tempScoreText, transform.position, Quaternion.identity);
                        System.GC.Collect();
                    }
                }
                if (rolledNumber == 2)
                {
                    if (gameActive == true)
                    {
                        Flash5.flashIsCalled = true;
                        Bar4Trig(true, 3, 2, 10f, 2);
                        Barrier1.stateChange = 3;
                        yield return new WaitForSeconds(1.5f);
                        tempScore = (int)(20 * multiplier * booster);
                        score += tempScore;
                        Instantiate(tempScoreText, transform.position, Quaternion.identity);
                        Flash1.flashIsCalled = true;
                        Flash3.flashIsCalled = true;
                        Bar4Trig(true, 3, 3, 10f, 2);
                        yield return new WaitForSeconds(.5f);
                        Bar1Trig(true, 3, 3, 10f, 2);
                        yield return new WaitForSeconds(1f);
                        Bar1Trig(false, 1, 1, 6f, 1);
                        Bar4Trig(false, 1, 5, 6f, 1);
                        tempScore = (int)(30 * multiplier * booster);
                        score += tempScore;
                        Instantiate(tempScoreText, transform.position, Quaternion.identity);
                        System.GC.Collect();
                    }
                }
            }
        }
        if (type == 4)
        {
            if (gameActive == true)
            {
                Barrier1.stateChange = 2;
                yield return new WaitForSeconds(.25f);
                Barrier4.stateChange = 2;
                // Same structure as type 3, but in the second phase both barriers move together at
                // speed 5 for 1.5 s, and the closing reward is 40 base instead of 30.
                rolledNumber = (int)Mathf.Floor(UnityEngine.Random.Range(1f, 2.9999f));
                yield return new WaitForSeconds(.5f);
                if (rolledNumber == 1)
                {
                    if (gameActive == true)
                    {
                        Flash4.flashIsCalled = true;
                        Bar1Trig(true, 3, 4, 10f, 2);
                        Barrier4.stateChange = 3;
                        yield return new WaitForSeconds(1.5f);
                        tempScore = (int)(20 * multiplier * booster);
                        score += tempScore;
                        Instantiate(tempScoreText, transform.position, Quaternion.identity);
                        Flash1.flashIsCalled = true;
                        Flash3.flashIsCalled = true;
                        Bar1Trig(true, 3, 3, 5f, 2);
                        Bar4Trig(true, 3, 3, 5f, 2);
                        yield return new WaitForSeconds(1.5f);
                        Bar1Trig(false, 1, 1, 6f, 1);
                        Bar4Trig(false, 1, 5, 6f, 1);
                        tempScore = (int)(40 * multiplier * booster);
                        score += tempScore;
                        Instantiate(tempScoreText, transform.position, Quaternion.identity);
                        System.GC.Collect();
                    }
                }
                if (rolledNumber == 2)
                {
                    if (gameActive == true)
                    {
                        Flash5.flashIsCalled = true;
                        Bar4Trig(true, 3, 2, 10f, 2);
                        Barrier1.stateChange = 3;
                        yield return new WaitForSeconds(1.5f);
                        tempScore = (int)(20 * multiplier * booster);
                        score += tempScore;
                        Instantiate(tempScoreText, transform.position, Quaternion.identity);
                        Flash1.flashIsCalled = true;
                        Flash3.flashIsCalled = true;
                        Bar1Trig(true, 3, 3, 5f, 2);
                        Bar4Trig(true, 3, 3, 5f, 2);
                        yield return new WaitForSeconds(1.5f);
                        Bar1Trig(false, 1, 1, 6f, 1);
                        Bar4Trig(false, 1, 5, 6f, 1);
                        tempScore = (int)(40 * multiplier * booster);
                        score += tempScore;
                        Instantiate(tempScoreText, transform.position, Quaternion.identity);
                        System.GC.Collect();
                    }
                }
            }
        }
        if (type == 5)
        {
            if (gameActive == true)
            {
                // Barrier1 sweeps to position 5 with all three of Flash1 to Flash3 while Barrier4
                // is held in state 3. Barrier1 then switches to state 4 for 1.5 s. Total 2.75 s,
                // 75 base.
                Barrier1.stateChange = 2;
                yield return new WaitForSeconds(.25f);
                Barrier4.stateChange = 2;
                yield return new WaitForSeconds(.5f);
                Flash1.flashIsCalled = true;
                Flash2.flashIsCalled = true;
                Flash3.flashIsCalled = true;
                Bar1Trig(true, 3, 5, 10f, 2);
                Barrier4.stateChange = 3;
                yield return new WaitForSeconds(.5f);
                Barrier1.stateChange = 4;
                yield return new WaitForSeconds(1.5f);
                Bar1Trig(false, 1, 1, 6f, 1);
                Barrier4.stateChange = 1;
                tempScore = (int)(75 * multiplier * booster);
                score += tempScore;
                Instantiate(tempScoreText, transform.position, Quaternion.identity);
                System.GC.Collect();
            }
        }
        if (type == 6)
        {
            if (gameActive == true)
            {
                // The mirror of type 5: Barrier4 moves to position 1 and Barrier1 is held, with
                // the start order reversed so Barrier4 begins first.
                Barrier4.stateChange = 2;
                yield return new WaitForSeconds(.25f);
                Barrier1.stateChange = 2;
                yield return new WaitForSeconds(.5f);
                Flash1.flashIsCalled = true;
                Flash2.flashIsCalled = true;
                Flash3.flashIsCalled = true;
                Barrier1.stateChange = 3;
                Bar4Trig(true, 3, 1, 10f, 2);
                yield return new WaitForSeconds(.5f);
                Barrier4.stateChange = 4;
                yield return new WaitForSeconds(1.5f);
                Barrier1.stateChange = 1;
                Bar4Trig(false, 1, 5, 6f, 1);
                tempScore = (int)(75 * multiplier * booster);
                score += tempScore;
                Instantiate(tempScoreText, transform.position, Quaternion.identity);
                System.GC.Collect();
            }
        }
    }

    /// <summary>
    /// Sequences where both barriers move together to position 3. Type 1 pays 15 base; types 2 and
    /// 3 roll a follow-up pattern and pay 15 then 30 or 40; type 4 rolls twice and chains three
    /// patterns for 15 + 30 or 40 + 50.
    /// </summary>
    public virtual IEnumerator Anim3Trig(int type)
    {
        if (type == 1)
        {
            if (gameActive == true)
            {
                Barrier1.stateChange = 2;
                yield return new WaitForSeconds(.25f);
                Barrier4.stateChange = 2;
                yield return new WaitForSeconds(.5f);
                Flash1.flashIsCalled = true;
                Flash3.flashIsCalled = true;
                Bar1Trig(true, 3, 3, 10f, 2);
                Bar4Trig(true, 3, 3, 10f, 2);
                yield return new WaitForSeconds(2.25f);
                Bar1Trig(false, 1, 1, 6f, 1);
                Bar4Trig(false, 1, 5, 6f, 1);
                tempScore = (int)(15 * multiplier * booster);
                score += tempScore;
                Instantiate(tempScoreText, transform.position, Quaternion.identity);
                System.GC.Collect();
            }
        }
        if (type == 2)
        {
            if (gameActive == true)
            {
                Barrier1.stateChange = 2;
                yield return new WaitForSeconds(.25f);
                Barrier4.stateChange = 2;
                yield return new WaitForSeconds(.5f);
                Flash1.flashIsCalled = true;
                Flash3.flashIsCalled = true;
                Bar1Trig(true, 3, 3, 10f, 2);
                Bar4Trig(true, 3, 3, 10f, 2);
                // Rolled before the wait. The branch that runs depends on this value still being
                // set after 1.5 s.
                rolledSubNumber = (int)Mathf.Floor(UnityEngine.Random.Range(1f, 2.9999f));
                yield return new WaitForSeconds(1.5f);
                if (rolledSubNumber == 1)
                {
                    if (gameActive == true)
                    {
                        tempScore = (int)(15 * multiplier * booster);
                        score += tempScore;
                        Instantiate(tempScoreText, transform.position, Quaternion.identity);
                        Flash2.flashIsCalled = true;
                        Flash3.flashIsCalled = true;
                        Bar1Trig(true, 3, 1, 10f, 2);
                        yield return new WaitForSeconds(.5f);
                        Bar4Trig(true, 3, 2, 10f, 2);
                        yield return new WaitForSeconds(1f);
                        Bar1Trig(false, 1, 1, 6f, 1);
                        Bar4Trig(false, 1, 5, 6f, 1);
                        tempScore = (int)(30 * multiplier * booster);
                        score += tempScore;
                        Instantiate(tempScoreText, transform.position, Quaternion.identity);
                        System.GC.Collect();
                    }
                }
                if (rolledSubNumber == 2)
                {
                    if (gameActive == true)
                    {
                        tempScore = (int)(15 * multiplier * booster);
                        score += tempScore;
                        Instantiate(tempScoreText, transform.position, Quaternion.identity);
                        Flash1.flashIsCalled = true;
                        Flash2.flashIsCalled = true;
                        Bar4Trig(true, 3, 5, 10f, 2);
                        yield return new WaitForSeconds(.5f);
                        Bar1Trig(true, 3, 4, 10f, 2);
                        yield return new WaitForSeconds(1f);
                        Bar1Trig(false, 1, 1, 6f, 1);
                        Bar4Trig(false, 1, 5, 6f, 1);
                        tempScore = (int)(30 * multiplier * booster);
                        score += tempScore;
                        Instantiate(tempScoreText, transform.position, Quaternion.identity);
                        System.GC.Collect();
                    }
                }
            }
        }
        if (type == 3)
        {
            if (gameActive == true)
            {
                Barrier1.stateChange = 2;
                yield return new WaitForSeconds(.25f);
                Barrier4.stateChange = 2;
                yield return new WaitForSeconds(.5f);
                Flash1.flashIsCalled = true;
                Flash3.flashIsCalled = true;
                Bar1Trig(true, 3, 3, 10f, 2);
                Bar4Trig(true, 3, 3, 10f, 2);
                rolledSubNumber = (int)Mathf.Floor(UnityEngine.Random.Range(1f, 2.9999f));
                yield return new WaitForSeconds(1.5f);
                if (rolledSubNumber == 1)
                {
                    if (gameActive == true)
                    {
                        tempScore = (int)(15 * multiplier * booster);
                        score += tempScore;
                        Instantiate(tempScoreText, transform.position, Quaternion.identity);
                        Flash2.flashIsCalled = true;
                        Flash3.flashIsCalled = true;
                        // Type 3's follow-up moves both barriers at once, at speed 5 for 1.5 s,
                        // where type 2 staggers them 0.5 s apart at speed 10.
                        Bar1Trig(true, 3, 1, 5f, 2);
                        Bar4Trig(true, 3, 2, 5f, 2);
                        yield return new WaitForSeconds(1.5f);
                        Bar1Trig(false, 1, 1, 6f, 1);
                        Bar4Trig(false, 1, 5, 6f, 1);
                        tempScore = (int)(40 * multiplier * booster);
                        score += tempScore;
                        Instantiate(tempScoreText, transform.position, Quaternion.identity);
                        System.GC.Collect();
                    }
                }
                if (rolledSubNumber == 2)
                {
                    if (gameActive == true)
                    {
                        tempScore = (int)(15 * multiplier * booster);
                        score += tempScore;
                        Instantiate(tempScoreText, transform.position, Quaternion.identity);
                        Flash1.flashIsCalled = true;
                        Flash2.flashIsCalled = true;
                        Bar1Trig(true, 3, 4, 5f, 2);
                        Bar4Trig(true, 3, 5, 5f, 2);
                        yield return new WaitForSeconds(1.5f);
                        Bar1Trig(false, 1, 1, 6f, 1);
                        Bar4Trig(false, 1, 5, 6f, 1);
                        tempScore = (int)(40 * multiplier * booster);
                        score += tempScore;
                        Instantiate(tempScoreText, transform.position, Quaternion.identity);
                        System.GC.Collect();
                    }
                }
            }
        }
        if (type == 4)
        {
            if (gameActive == true)
            {
                // Moves the schedule on by one, so together with the caller's increment the next
                // 4-second slot is passed over. This sequence runs 0.25 + 0.5 + 1.5 + 2 + 3 = 7.25
                // s, or 1.5 s longer on the staggered branches, which is more than one slot.
                diceStep += 1;
                Barrier1.stateChange = 2;
                yield return new WaitForSeconds(.25f);
                Barrier4.stateChange = 2;
                yield return new WaitForSeconds(.5f);
                Flash1.flashIsCalled = true;
                Flash3.flashIsCalled = true;
                Bar1Trig(true, 3, 3, 10f, 2);
                Bar4Trig(true, 3, 3, 10f, 2);
                // rolledNumber picks which side the second pattern starts from, and
                // rolledSubNumber picks whether the two barriers move together (1) or staggered
                // (2). The pair gives four paths.
                rolledNumber = (int)Mathf.Floor(UnityEngine.Random.Range(1f, 2.9999f));
                rolledSubNumber = (int)Mathf.Floor(UnityEngine.Random.Range(1f, 2.9999f));
                yield return new WaitForSeconds(1.5f);
                // The 15-base reward is paid for every path before branching, while gameActive is
                // not rechecked.
                tempScore = (int)(15 * multiplier * booster);
                score += tempScore;
                Instantiate(tempScoreText, transform.position, Quaternion.identity);
                if (rolledNumber == 1)
                {
                    if (gameActive == true)
                    {
                        Flash2.flashIsCalled = true;
                        Flash3.flashIsCalled = true;
                        if (rolledSubNumber == 1)
                        {
                            if (gameActive == true)
                            {
                                Bar1Trig(true, 3, 1, 5f, 2);
                                Bar4Trig(true, 3, 2, 5f, 2);
                                yield return new WaitForSeconds(2f);
                                tempScore = (int)(40 * multiplier * booster);
                                score += tempScore;
                                Instantiate(tempScoreText, transform.position, Quaternion.identity);
                                Flash1.flashIsCalled = true;
                                Flash2.flashIsCalled = true;
                                Bar1Trig(true, 3, 4, 5f, 2);
                                Bar4Trig(true, 3, 5, 5f, 2);
                                yield return new WaitForSeconds(3f);
                                Bar1Trig(false, 1, 1, 6f, 1);
                                Bar4Trig(false, 1, 5, 6f, 1);
                                tempScore = (int)(50 * multiplier * booster);
                                score += tempScore;
                                Instantiate(tempScoreText, transform.position, Quaternion.identity);
                                System.GC.Collect();
                            }
                        }
                        if (rolledSubNumber == 2)
                        {
                            if (gameActive == true)
                            {
                                Bar1Trig(true, 3, 1, 10f, 2);
                                yield return new WaitForSeconds(.5f);
                                Bar4Trig(true, 3, 2, 10f, 2);
                                yield return new WaitForSeconds(1.5f);
                                tempScore = (int)(30 * multiplier * booster);
                                score += tempScore;
                                Instantiate(tempScoreText, transform.position, Quaternion.identity);
                                Flash1.flashIsCalled = true;
                                Flash2.flashIsCalled = true;
                                Bar1Trig(true, 3, 4, 5f, 2);
                                Bar4Trig(true, 3, 5, 5f, 2);
                                yield return new WaitForSeconds(3f);
                                Bar1Trig(false, 1, 1, 6f, 1);
                                Bar4Trig(false, 1, 5, 6f, 1);
                                tempScore = (int)(50 * multiplier * booster);
                                score += tempScore;
                                Instantiate(tempScoreText, transform.position, Quaternion.identity);
                                System.GC.Collect();
                            }
                        }
                    }
                }
                if (rolledNumber == 2)
                {
                    if (gameActive == true)
                    {
                        Flash1.flashIsCalled = true;
                        Flash2.flashIsCalled = true;
                        if (rolledSubNumber == 1)
                        {
                            if (gameActive == true)
                            {
                                Bar1Trig(true, 3, 4, 5f, 2);
                                Bar4Trig(true, 3, 5, 5f, 2);
                                yield return new WaitForSeconds(2f);
                                tempScore = (int)(40 * multiplier * booster);
                                score += tempScore;
                                Instantiate(tempScoreText, transform.position, Quaternion.identity);
                                Flash2.flashIsCalled = true;
                                Flash3.flashIsCalled = true;
                                Bar1Trig(true, 3, 1, 5f, 2);
                                Bar4Trig(true, 3, 2, 5f, 2);
                                yield return new WaitForSeconds(3f);
                                Bar1Trig(false, 1, 1, 6f, 1);
                                Bar4Trig(false, 1, 5, 6f, 1);
                                tempScore = (int)(50 * multiplier * booster);
                                score += tempScore;
                                Instantiate(tempScoreText, transform.position, Quaternion.identity);
                                System.GC.Collect();
                            }
                        }
                        if (rolledSubNumber == 2)
                        {
                            if (gameActive == true)
                            {
                                Bar4Trig(true, 3, 5, 10f, 2);
                                yield return new WaitForSeconds(.5f);
                                Bar1Trig(true, 3, 4, 10f, 2);
                                yield return new WaitForSeconds(1.5f);
                                tempScore = (int)(30 * multiplier * booster);
                                score += tempScore;
                                Instantiate(tempScoreText, transform.position, Quaternion.identity);
                                Flash2.flashIsCalled = true;
                                Flash3.flashIsCalled = true;
                                Bar1Trig(true, 3, 1, 5f, 2);
                                Bar4Trig(true, 3, 2, 5f, 2);
                                yield return new WaitForSeconds(3f);
                                Bar1Trig(false, 1, 1, 6f, 1);
                                Bar4Trig(false, 1, 5, 6f, 1);
                                tempScore = (int)(50 * multiplier * booster);
                                score += tempScore;
                                Instantiate(tempScoreText, transform.position, Quaternion.identity);
                                System.GC.Collect();
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sequences that involve all four barriers. Type 1 holds them through raw states only, 2 then
    /// 3 then 1, with no position or speed change, for 3 s and 30 base. Type 2 moves all four
    /// through Bar1Trig to Bar4Trig with Flash6 to Flash9, for 3 s and 40 base.
    /// </summary>
    public virtual IEnumerator Anim4Trig(int type)
    {
        if (type == 1)
        {
            if (gameActive == true)
            {
                Barrier1.stateChange = 2;
                Barrier4.stateChange = 2;
                yield return new WaitForSeconds(.375f);
                Barrier2.stateChange = 2;
                Barrier3.stateChange = 2;
                yield return new WaitForSeconds(.375f);
                Barrier1.stateChange = 3;
                Barrier2.stateChange = 3;
                Barrier3.stateChange = 3;
                Barrier4.stateChange = 3;
                yield return new WaitForSeconds(2.25f);
                Barrier1.stateChange = 1;
                Barrier2.stateChange = 1;
                Barrier3.stateChange = 1;
                Barrier4.stateChange = 1;
                tempScore = (int)(30 * multiplier * booster);
                score += tempScore;
                Instantiate(tempScoreText, transform.position, Quaternion.identity);
                System.GC.Collect();
            }
        }
        if (type == 2)
        {
            if (gameActive == true)
            {
                // The inner pair, Barrier2 and Barrier3, starts first here, which is the reverse
                // of type 1's order.
                Barrier2.stateChange = 2;
                Barrier3.stateChange = 2;
                yield return new WaitForSeconds(.375f);
                Barrier1.stateChange = 2;
                Barrier4.stateChange = 2;
                yield return new WaitForSeconds(.375f);
                Flash6.flashIsCalled = true;
                Flash7.flashIsCalled = true;
                Flash8.flashIsCalled = true;
                Flash9.flashIsCalled = true;
                // The first movement is at speed 2.5 (5.0 at multiplier 2.0). After 1 s the inner
                // pair swaps to positions 3 and 2 at speed 5.
                Bar1Trig(true, 3, 2, 2.5f, 2);
                Bar2Trig(true, 3, 2, 2.5f, 2);
                Bar3Trig(true, 3, 3, 2.5f, 2);
                Bar4Trig(true, 3, 4, 2.5f, 2);
                yield return new WaitForSeconds(1f);
                Bar2Trig(true, 3, 3, 5f, 2);
                Bar3Trig(true, 3, 2, 5f, 2);
                yield return new WaitForSeconds(1.25f);
                Bar1Trig(false, 1, 1, 6f, 1);
                Bar2Trig(false, 1, 1, 6f, 1);
                Bar3Trig(false, 1, 1, 6f, 1);
                Bar4Trig(false, 1, 5, 6f, 1);
                tempScore = (int)(40 * multiplier * booster);
                score += tempScore;
                Instantiate(tempScoreText, transform.position, Quaternion.identity);
                System.GC.Collect();
            }
        }
    }

    /// <summary>
    /// Writes all five movement settings Barrier1 reads from its statics. Speed is scaled by the
    /// current multiplier, so speed 10 at multiplier 1.5 becomes 15. The same call with (false, 1,
    /// 1, 6f, 1) returns the barrier to rest.
    /// </summary>
    public virtual void Bar1Trig(bool delay, int state, int position, float speed, int movement)
    {
        Barrier1.delayIsOn = delay;
        Barrier1.stateChange = state;
        Barrier1.animPosition = position;
        Barrier1.speedMultiplier = speed * multiplier;
        Barrier1.movementType = movement;
    }

    /// <summary>
    /// The Barrier2 counterpart of Bar1Trig, used only by Anim4Trig(2).
    /// </summary>
    public virtual void Bar2Trig(bool delay, int state, int position, float speed, int movement)
    {
        Barrier2.delayIsOn = delay;
        Barrier2.stateChange = state;
        Barrier2.animPosition = position;
        Barrier2.speedMultiplier = speed * multiplier;
        Barrier2.movementType = movement;
    }

    /// <summary>
    /// The Barrier3 counterpart of Bar1Trig, used only by Anim4Trig(2).
    /// </summary>
    public virtual void Bar3Trig(bool delay, int state, int position, float speed, int movement)
    {
        Barrier3.delayIsOn = delay;
        Barrier3.stateChange = state;
        Barrier3.animPosition = position;
        Barrier3.speedMultiplier = speed * multiplier;
        Barrier3.movementType = movement;
    }

    /// <summary>
    /// The Barrier4 counterpart of Bar1Trig. Its rest call uses position 5 where Barrier1 uses 1.
    /// </summary>
    public virtual void Bar4Trig(bool delay, int state, int position, float speed, int movement)
    {
        Barrier4.delayIsOn = delay;
        Barrier4.stateChange = state;
        Barrier4.animPosition = position;
        Barrier4.speedMultiplier = speed * multiplier;
        Barrier4.movementType = movement;
    }

    /// <summary>
    /// Sets the open flag on all four door types at once. It is called only from the 63 s step.
    /// </summary>
    public virtual void doorOpen()
    {
        OuterLeftDoor.open = true;
        OuterRightDoor.open = true;
        InnerLeftDoor.open = true;
        InnerRightDoor.open = true;
    }

    /// <summary>
    /// Awards trophy 1 the first time any run reaches the 64 s step. A missing key reads as 0, so
    /// the first run counts. It also stores SpaceUnlocked and shows its banner 4 s after the trophy
    /// banner.
    /// </summary>
    public virtual IEnumerator Trophy1Check()
    {
        int trophy1 = PlayerPrefs.GetInt("FadeOutTrophy1");
        if (trophy1 == 0)
        {
            Instantiate(trophy1Unlock, transform.position, Quaternion.identity);
            // Both keys are written before the yield, so they persist even if the scene ends
            // before the second banner shows.
            PlayerPrefs.SetInt("FadeOutTrophy1", 1);
            PlayerPrefs.SetInt("SpaceUnlocked", 1);
            yield return new WaitForSeconds(4);
            Instantiate(spaceUnlock, transform.position, Quaternion.identity);
        }
    }

    /// <summary>
    /// The 124 s counterpart of Trophy1Check. It stores trophy 2 and PlanetUnlocked and shows the
    /// planet banner 4 s later.
    /// </summary>
    public virtual IEnumerator Trophy2Check()
    {
        int trophy2 = PlayerPrefs.GetInt("FadeOutTrophy2");
        if (trophy2 == 0)
        {
            Instantiate(trophy2Unlock, transform.position, Quaternion.identity);
            PlayerPrefs.SetInt("FadeOutTrophy2", 1);
            PlayerPrefs.SetInt("PlanetUnlocked", 1);
            yield return new WaitForSeconds(4);
            Instantiate(planetUnlock, transform.position, Quaternion.identity);
        }
    }

    /// <summary>
    /// This runs only when the track is finished. Without trophy 3, trophy 3 is given when trophy 4
    /// is held or the score is under 12,500. If trophy 3 is held without trophy 4, trophy 4 needs at
    /// least 12,500 points. With neither held, 12,500 points gives both, 4 s apart. GetInt returns 0
    /// for a missing key, so an unset trophy counts as not earned.
    /// </summary>
    public virtual IEnumerator TrophyEndCheck()
    {
        int trophy3 = PlayerPrefs.GetInt("FadeOutTrophy3");
        int trophy4 = PlayerPrefs.GetInt("FadeOutTrophy4");
        if (trophy3 == 0)
        {
            // A first finish with fewer than 12,500 points gets trophy 3 only. yield break stops
            // the later checks from granting trophy 4 in the same run.
            if (trophy4 == 1 || score < 12500)
            {
                Instantiate(trophy3Unlock, transform.position, Quaternion.identity);
                PlayerPrefs.SetInt("FadeOutTrophy3", 1);
                yield break;
            }
        }
        if (trophy3 == 1)
        {
            if (trophy4 == 0)
            {
                if (score >= 12500)
                {
                    Instantiate(trophy4Unlock, transform.position, Quaternion.identity);
                    PlayerPrefs.SetInt("FadeOutTrophy4", 1);
                    yield break;
                }
            }
        }
        // Reached only when neither trophy is held and the score is at least 12,500. Trophy 3 is
        // stored before the yield and seen by GameOver's label refresh, but trophy 4 is stored 4 s
        // later, so NextLabelCount runs again here to count it.
        if (trophy3 == 0)
        {
            if (trophy4 == 0)
            {
                if (score >= 12500)
                {
                    Instantiate(trophy3Unlock, transform.position, Quaternion.identity);
                    PlayerPrefs.SetInt("FadeOutTrophy3", 1);
                    yield return new WaitForSeconds(4);
                    Instantiate(trophy4Unlock, transform.position, Quaternion.identity);
                    PlayerPrefs.SetInt("FadeOutTrophy4", 1);
                    NextLabelCount();
                }
            }
        }
    }

    /// <summary>
    /// Ends the round. Type 1 is for gameOverOn or Escape and type 2 for finishing at 192 s. Both
    /// turn off the barrier and near-miss triggers, lock the timer and its prefs, stop the music,
    /// fade the edges and screen, reset multiplier to 1 and refresh the trophy label. They then
    /// branch for sound, shake and the timing of the fade.
    /// </summary>
    public virtual void GameOver(int type)
    {
        Barrier1.triggerOff = true;
        Barrier2.triggerOff = true;
        Barrier3.triggerOff = true;
        Barrier4.triggerOff = true;
        NearMiss1.nearActive = false;
        NearMiss2.nearActive = false;
        NearMiss3.nearActive = false;
        NearMiss4.nearActive = false;
        Barrier1.alphaType = 1;
        Barrier2.alphaType = 1;
        Barrier3.alphaType = 1;
        Barrier4.alphaType = 1;
        Barrier1Ext.triggerOff = true;
        Barrier4Ext.triggerOff = true;
        // Freezes mainTimer, so the schedule stops firing and the Escape gate keeps its last
        // value.
        timerLocked = true;
        Timer.prefsLocked = true;
        audio.Stop();
        BlackAlpha.alphaType = 2;
        ConsoleScreen.lerpType = 1;
        Timer.lerpType = 2;
        EdgeLeft.alphaType = 1;
        EdgeRight.alphaType = 1;
        // Sequences already started check this flag only at their own checkpoints, so a running
        // one can still finish and add its reward after this point.
        gameActive = false;
        Fader.colorLerpType = 2;
        EdgeLeft.colorLerpType = 2;
        EdgeRight.colorLerpType = 2;
        SpectrumBlockFadeOut.colorLerpType = 2;
        ArrowSpawner.spawnType = 1;
        multiplier = 1;
        scoreTextActive = false;
        // Both end-screen buttons start with a press delay, so they are not active in the same
        // frame the round ends.
        MenuButtonCollider.pressActiveDelay = true;
        RetryButtonCollider.pressActiveDelay = true;
        NextLabelCount();
        FaderSprite.colorLerpType = 1;
        switch (type)
        {
            // Ending by gameOverOn or Escape: game-over sound, a strong shake, immediate time and
            // score capture, and a 1 s fader pause.
            case 1:
                audio.PlayOneShot(gameOverSound);
                ScreenShake.shake = 1;
                GetTime.getTime = true;
                GetScore.getScore = true;
                StartCoroutine(FaderPaused(1));
                break;
            // Finishing the track: the awesome prefab, and a longer fader pause that captures time
            // and score only after 2 s.
            case 2:
                Instantiate(awesome, transform.position, Quaternion.identity);
                StartCoroutine(FaderPaused(2));
                break;
        }
    }

    /// <summary>
    /// Adds the four trophy keys to get the next goal's text. Each key is 0 when unset and only
    /// ever set to 1 here, so the sum runs 0 to 4. A sum outside those cases would leave the label
    /// as it was.
    /// </summary>
    public virtual void NextLabelCount()
    {
        int trophy1 = PlayerPrefs.GetInt("FadeOutTrophy1");
        int trophy2 = PlayerPrefs.GetInt("FadeOutTrophy2");
        int trophy3 = PlayerPrefs.GetInt("FadeOutTrophy3");
        int trophy4 = PlayerPrefs.GetInt("FadeOutTrophy4");
        int trophyCount = trophy1 + trophy2 + trophy3 + trophy4;
        switch (trophyCount)
        {
            case 0:
                nextLabel.text = "Space (30 bars)";
                break;
            case 1:
                nextLabel.text = "Planet (60 bars)";
                break;
            case 2:
                nextLabel.text = "FadeOut (94 bars)";
                break;
            case 3:
                nextLabel.text = "Beat with 12,500pts";
                break;
            case 4:
                nextLabel.text = "All Labels Got!";
                break;
        }
    }

    /// <summary>
    /// Holds the fader paused, then unpauses it, locks it, and after a further 0.5 s in FaderDelay
    /// unlocks it for touch and retry swipes. While that runs, it starts the time/score panel,
    /// floor and direction lerps. Type 1 waits 1 s; type 2 waits 2 s, captures time and score, then
    /// waits 1 s more.
    /// </summary>
    public virtual IEnumerator FaderPaused(int type)
    {
        Fader.faderPaused = true;
        switch (type)
        {
            case 1:
                yield return new WaitForSeconds(1);
                Fader.faderPaused = false;
                Fader.faderLocked = true;
                // faderLocked stays true for the 0.5 s FaderDelay waits, so touches on the fader
                // are blocked until the end-screen motion has begun.
                StartCoroutine(FaderDelay());
                TimeAndScore.lerpType = 1;
                Floor.scaleType = 2;
                GoRight.lerpType = 1;
                GOLeft.lerpType = 1;
                break;
            case 2:
                yield return new WaitForSeconds(2);
                GetTime.getTime = true;
                GetScore.getScore = true;
                yield return new WaitForSeconds(1);
                Fader.faderPaused = false;
                Fader.faderLocked = true;
                StartCoroutine(FaderDelay());
                TimeAndScore.lerpType = 1;
                Floor.scaleType = 2;
                GoRight.lerpType = 1;
                GOLeft.lerpType = 1;
                break;
        }
    }

    /// <summary>
    /// Half a second after the end screen starts moving, unlocks the fader and turns on touch and
    /// retry swipes.
    /// </summary>
    public virtual IEnumerator FaderDelay()
    {
        yield return new WaitForSeconds(.5f);
        Fader.faderLocked = false;
        Fader.touchActive = true;
        Fader.retrySwipeActive = true;
    }

    /// <summary>
    /// Sets each component field to the component of that type found on this same GameObject.
    /// GetComponent returns null when that type is not attached, so a reference assigned in the
    /// Inspector is replaced by this lookup.
    /// </summary>
    public virtual void Main()
    {
        timer = GetComponent<Timer>();
        translucent = GetComponent<Translucent>();
        fader = GetComponent<Fader>();
        faderSprite = GetComponent<FaderSprite>();
        edgeLeft = GetComponent<EdgeLeft>();
        edgeRight = GetComponent<EdgeRight>();
        flash1 = GetComponent<Flash1>();
        flash2 = GetComponent<Flash2>();
        flash3 = GetComponent<Flash3>();
        flash4 = GetComponent<Flash4>();
        flash5 = GetComponent<Flash5>();
        flash6 = GetComponent<Flash6>();
        flash7 = GetComponent<Flash7>();
        flash8 = GetComponent<Flash8>();
        flash9 = GetComponent<Flash9>();
        bar1 = GetComponent<Barrier1>();
        bar2 = GetComponent<Barrier2>();
        bar3 = GetComponent<Barrier3>();
        bar4 = GetComponent<Barrier4>();
        bar1Ext = GetComponent<Barrier1Ext>();
        bar4Ext = GetComponent<Barrier4Ext>();
        barTens = GetComponent<BarTens>();
        barUnits = GetComponent<BarUnits>();
        barCounts = GetComponent<BarCounts>();
        barColon = GetComponent<BarColon>();
        spectrumAnalyzer = GetComponent<SpectrumAnalyzer>();
        spectrumBlockFadeOut = GetComponent<SpectrumBlockFadeOut>();
        outerLeftDoor = GetComponent<OuterLeftDoor>();
        outerRightDoor = GetComponent<OuterRightDoor>();
        innerLeftDoor = GetComponent<InnerLeftDoor>();
        innerRightDoor = GetComponent<InnerRightDoor>();
        gameOverTitleText = GetComponent<GameOverTitleText>();
        getTime = GetComponent<GetTime>();
        getScore = GetComponent<GetScore>();
        winTitle = GetComponent<WinTitle>();
        example = GetComponent<Example>();
        backdrop = GetComponent<BackDrop>();
        altiLeft = GetComponent<AltiLeft>();
        altiRight = GetComponent<AltiRight>();
        multiColor = GetComponent<MultiColor>();
        scoreColor = GetComponent<ScoreColor>();
        nearText = GetComponent<NearText>();
        nearMovingText = GetComponent<NearMovingText>();
        nearMiss1 = GetComponent<NearMiss1>();
        nearMiss2 = GetComponent<NearMiss2>();
        nearMiss3 = GetComponent<NearMiss3>();
        nearMiss4 = GetComponent<NearMiss4>();
        cloudSpawner = GetComponent<CloudSpawner>();
        consoleScreen = GetComponent<ConsoleScreen>();
        blackAlpha = GetComponent<BlackAlpha>();
        goRight = GetComponent<GoRight>();
        goLeft = GetComponent<GOLeft>();
        timeAndScore = GetComponent<TimeAndScore>();
        floor = GetComponent<Floor>();
        arrowSpawner = GetComponent<ArrowSpawner>();
        retryButtonCollider = GetComponent<RetryButtonCollider>();
        menuButtonCollider = GetComponent<MenuButtonCollider>();
    }
}
