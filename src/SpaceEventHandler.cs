/*
 * Runs one timed round of a Unity game scene. Update advances a clock and, from 4 s on, rolls a
 * random number about every 4 s. The roll picks an Anim coroutine that moves the barriers through
 * timed states, flashes and screen shakes by writing public static fields on Barrier1 to Barrier4
 * through the Bar*Trig helpers. Level-ups raise a shared static multiplier by 0.1. That multiplier
 * scales every barrier move speed and is copied to the three planet classes. GameOver ends the
 * round by locking the clock, and its coroutines fade the field and then enable the retry
 * controls.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class SpaceEventHandler : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by all instances and keeps its value across scene loads; Start sets
    /// it to 2 and nothing else here changes it.
    /// </summary>
    [NonSerialized]
    public static int globalMaterialNumber;
    /// <summary>
    /// Cleared by GameOver. Each pattern branch in the Anim2Trig and Anim3Trig coroutines checks it
    /// before starting, so no new barrier sequence begins once the round is over.
    /// </summary>
    [NonSerialized]
    public static bool gameActive;
    /// <summary>
    /// Request flag polled by Update. When it is true, GameOver runs and the flag is cleared in the
    /// same frame, so the request is handled once.
    /// </summary>
    [NonSerialized]
    public static bool gameOverOn;
    [NonSerialized]
    public static float multiplier;
    public UnityEngine.GameObject levelUp;
    public UnityEngine.GameObject rocket;
    public UnityEngine.GameObject rocket2;
    public UnityEngine.GameObject rocket3;
    public UnityEngine.GameObject rocket4;
    public UnityEngine.GameObject rocket5;
    public UnityEngine.GameObject rocket6;
    public UnityEngine.GameObject rocket7;
    public UnityEngine.GameObject rocket8;
    public UnityEngine.GameObject rocket9;
    public UnityEngine.GameObject rocket10;
    public UnityEngine.GameObject trophy1Unlock;
    public UnityEngine.GameObject trophy2Unlock;
    public UnityEngine.GameObject trophy3Unlock;
    public UnityEngine.GameObject trophy4Unlock;
    public UnityEngine.AudioClip levelUpSound;
    public UnityEngine.AudioClip gameOverSound;
    public UnityEngine.AudioClip kicks;
    public SpaceTimer spaceTimer;
    public Fader fader;
    public UnityEngine.GameObject faderX;
    public SpaceFlash1 flash1;
    public SpaceFlash2 flash2;
    public SpaceFlash3 flash3;
    public SpaceFlash4 flash4;
    public SpaceFlash5 flash5;
    public SpaceFlash6 flash6;
    public SpaceFlash7 flash7;
    public SpaceFlash8 flash8;
    public SpaceFlash9 flash9;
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
    public SpectrumBlockSpace spectrumBlockSpace;
    public GameOverTitleText gameOverTitleText;
    public SpaceGetTime spaceGetTime;
    public BackDrop backdrop;
    public MultiColor multiColor;
    public BlackAlpha blackAlpha;
    public GoRight goRight;
    public GOLeft goLeft;
    public SpaceTimeAndScore spaceTimeAndScore;
    public Floor floor;
    public SpaceArrowSpawner spaceArrowSpawner;
    public EdgeLeft edgeLeft;
    public EdgeRight edgeRight;
    public FastPlanet fastPlanet;
    public MidPlanet midPlanet;
    public SlowPlanet slowPlanet;
    public SpaceBestTime spaceBestTime;
    public SpaceBestTime2 spaceBestTime2;
    public RetryButtonCollider retryButtonCollider;
    public MenuButtonCollider menuButtonCollider;
    public UnityEngine.Color black;
    public UnityEngine.TextMesh multiText;
    public UnityEngine.TextMesh nextLabel;
    public UnityEngine.TextMesh bestTimeGameText;
    /// <summary>
    /// Seconds of play since timerDelay unlocked the clock. Every roll and level-up threshold in
    /// Update compares against it, so freezing it through timerLocked also stops new rolls and
    /// level-ups.
    /// </summary>
    private float mainTimer;
    private float timerDelta;
    /// <summary>
    /// Time in whole seconds of the next free-running roll after the fixed rolls at 4, 8 and 12 s.
    /// It starts at 16 and grows by 4 per roll, plus 4 more whenever Anim3Trig(4) starts.
    /// </summary>
    private int offset;
    /// <summary>
    /// Counts rolls since the last level-up. The value 1 triggers a level-up, and reaching
    /// maxLevelCount wraps it back to 1.
    /// </summary>
    private int levelUpCounter;
    /// <summary>
    /// Tier 1 to 3 choosing which table of patterns a roll draws from; it cycles 1, 2, 3, 1 on each
    /// level-up.
    /// </summary>
    private int diceSwitch;
    /// <summary>
    /// Set when a roll is due; the dice block later in the same Update call consumes it and clears
    /// it.
    /// </summary>
    private bool diceRolled;
    /// <summary>
    /// Rank index read by LevelSwitch, starting at 1 and raised by one per level-up; above 10 no
    /// rank branch matches.
    /// </summary>
    private int speedNameInt;
    /// <summary>
    /// Held as object and joined into multiText by string concatenation.
    /// </summary>
    private object speedName;
    /// <summary>
    /// Latched once GameOver has been started from Escape or from gameOverOn, so Escape cannot
    /// start it a second time.
    /// </summary>
    private bool backButtonPressed;
    public int step;
    public int subStep;
    public int rolledNumber;
    public int rolledSubNumber;
    public int rolledSubSubNumber;
    /// <summary>
    /// Stage of the opening schedule: 0 before the 4 s roll, then 1, 2 and 3 after the rolls at 4,
    /// 8 and 12 s.
    /// </summary>
    public int diceStep;
    public bool doorLocked;
    /// <summary>
    /// While true, mainTimer does not advance; it is true from Start until timerDelay clears it,
    /// and again after GameOver.
    /// </summary>
    public bool timerLocked;
    /// <summary>
    /// One-shot request for Update to start this object's AudioSource. It is cleared right after
    /// Play, so the clip is started once.
    /// </summary>
    public bool audioOn;
    /// <summary>
    /// Counter value at which levelUpCounter wraps. It grows by one per wrap, so each level takes
    /// one roll more than the level before it.
    /// </summary>
    private int maxLevelCount;

    /// <summary>
    /// Resets the static round state, which would otherwise keep values left by an earlier round,
    /// then starts the two opening coroutines. The clock stays locked until timerDelay runs, so
    /// mainTimer counts from about 0.25 s after Start.
    /// </summary>
    public virtual void Start()
    {
        SpectrumBlockSpace.colorLerpType = 1;
        UnityEngine.Screen.sleepTimeout = 0;
        globalMaterialNumber = 2;
        gameActive = true;
        // Same text LevelSwitch builds for rank 1 at multiplier 1.3, shown until the first roll
        // rewrites it.
        multiText.text = "Novice (x1.3)";
        multiplier = 1.3f;
        gameOverOn = false;
        diceStep = 0;
        rolledNumber = 0;
        mainTimer = 0;
        timerLocked = true;
        audioOn = false;
        diceStep = 0;
        doorLocked = false;
        gameActive = true;
        // Both coroutines run independently: one unlocks the clock after 0.25 s, the other brings
        // the barriers in from 2 s.
        StartCoroutine(this.timerDelay());
        StartCoroutine(this.BarrierInitialLerps());
        // First free-running roll time, following the fixed rolls at 4, 8 and 12 s.
        offset = 16;
        levelUpCounter = 0;
        diceRolled = false;
        diceSwitch = 1;
        maxLevelCount = 6;
        Fader.gameMode = 2;
        speedNameInt = 1;
        backButtonPressed = false;
    }

    /// <summary>
    /// Waits a quarter second, then unlocks the clock and asks Update to start the audio on its
    /// next frame.
    /// </summary>
    public virtual System.Collections.IEnumerator timerDelay()
    {
        yield return new UnityEngine.WaitForSeconds(0.25f);
        timerLocked = false;
        audioOn = true;
    }

    /// <summary>
    /// Brings the barriers in one after another, 0.5 s apart: Barrier1 at 2 s, Barrier2 at 2.5 s,
    /// Barrier3 at 3 s and Barrier4 at 3.5 s, each followed 0.25 s later by a shake. The last shake
    /// lands at 3.75 s, before the first roll at about 4.25 s after Start.
    /// </summary>
    public virtual System.Collections.IEnumerator BarrierInitialLerps()
    {
        yield return new UnityEngine.WaitForSeconds(2);
        Barrier1.lerpType = 1;
        yield return new UnityEngine.WaitForSeconds(0.25f);
        ScreenShake.shake = 0.1f;
        yield return new UnityEngine.WaitForSeconds(0.25f);
        Barrier2.lerpType = 1;
        yield return new UnityEngine.WaitForSeconds(0.25f);
        ScreenShake.shake = 0.1f;
        yield return new UnityEngine.WaitForSeconds(0.25f);
        Barrier3.lerpType = 1;
        yield return new UnityEngine.WaitForSeconds(0.25f);
        ScreenShake.shake = 0.1f;
        yield return new UnityEngine.WaitForSeconds(0.25f);
        Barrier4.lerpType = 1;
        yield return new UnityEngine.WaitForSeconds(0.25f);
        ScreenShake.shake = 0.1f;
    }

    /// <summary>
    /// Per-frame driver. The order matters: the clock advances first, then the schedule checks set
    /// diceRolled, then a level-up may change diceSwitch, and only then does the dice block read
    /// diceSwitch. A roll made on a level-up frame therefore already uses the new tier.
    /// </summary>
    public virtual void Update()
    {
        // Escape only ends the round after 4 s of play, and only once per round.
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape) && !backButtonPressed && mainTimer >= 4)
        {
            GameOver();
            backButtonPressed = true;
        }
        if (!timerLocked)
        {
            mainTimer += UnityEngine.Time.deltaTime;
            // The clock truncated to hundredths, e.g. 4.567 becomes floor(456.7) / 100 = 4.56.
            timerDelta = UnityEngine.Mathf.Floor(mainTimer * 100) / 100;
        }
        if (audioOn)
        {
            this.audio.Play();
            audioOn = false;
        }
        // First roll at 4 s. It pushes the starting multiplier to the planets, shows rank 1
        // through LevelSwitch, sets the barrier materials and starts the BlackAlpha fade.
        if (mainTimer >= 4 && diceStep == 0)
        {
            SlowPlanet.multiplier = multiplier;
            MidPlanet.multiplier = multiplier;
            FastPlanet.multiplier = multiplier;
            this.LevelSwitch();
            Barrier1.materialNumber = 2;
            Barrier2.materialNumber = 2;
            Barrier3.materialNumber = 2;
            Barrier4.materialNumber = 2;
            BlackAlpha.alphaType = 1;
            diceRolled = true;
            diceStep++;
        }
        // The fixed rolls at 8 and 12 s only advance diceStep and request a roll; the tier is
        // still 1.
        if (mainTimer >= 8 && diceStep == 1)
        {
            diceRolled = true;
            diceStep++;
        }
        if (mainTimer >= 12 && diceStep == 2)
        {
            diceRolled = true;
            diceStep++;
        }
        // True from 8 s on, but it first fires at 16 s because offset starts there. After that it
        // fires every 4 s, e.g. 16, 20, 24, and each crossing also counts toward the next
        // level-up.
        if (mainTimer >= offset && diceStep >= 2)
        {
            levelUpCounter++;
            diceRolled = true;
            offset += 4;
        }
        // Wrap: the counter returns to 1, which the block below treats as a level-up, and the next
        // level needs one more roll. Traced from 16 s with maxLevelCount 6 and no extra offset:
        // level-ups at 16, 32 and 52 s.
        if (levelUpCounter == maxLevelCount)
        {
            levelUpCounter = 1;
            maxLevelCount++;
        }
        // Level-up. It is reached at 16 s, when the counter first becomes 1, and after each wrap.
        // The block bumps the counter to 2 at its end, so it runs on that one frame only.
        if (levelUpCounter == 1)
        {
            MultiColor.colorSwitch = 2;
            MultiColor.colorHold = true;
            MultiColor.scaleUp = true;
            ScreenShake.shake = 0.2f;
            UnityEngine.Object.Instantiate(levelUp, this.transform.position, UnityEngine.Quaternion.identity);
            this.audio.PlayOneShot(levelUpSound);
            // Lowers each barrier's yieldTime by 0.02 per level-up, cumulatively.
            Barrier1.yieldTime -= 0.02f;
            Barrier2.yieldTime -= 0.02f;
            Barrier3.yieldTime -= 0.02f;
            Barrier4.yieldTime -= 0.02f;
            // The tier rotates 1, 2, 3, 1 instead of growing.
            if (diceSwitch < 3)
                diceSwitch++;
            else
                diceSwitch = 1;
            levelUpCounter++;
            // Raised before LevelSwitch and the planet copies, so the label and planets both see
            // the new value, e.g. 1.3 becomes 1.4 at the first level-up.
            multiplier += 0.1f;
            speedNameInt++;
            this.LevelSwitch();
            SlowPlanet.multiplier = multiplier;
            MidPlanet.multiplier = multiplier;
            FastPlanet.multiplier = multiplier;
        }
        // Consumes a pending roll. Random.Range with float bounds can return either bound, so
        // flooring a value in [1, 2.9999] gives 1 or 2, and flooring one in [1, 5.9999] gives 1 to
        // 5, each with roughly equal odds.
        if (diceRolled)
        {
            if (diceSwitch == 1)
            {
                // Tier 1: a 1 runs Anim2Trig(3), a 2 runs Anim3Trig(2).
                rolledNumber = (int)UnityEngine.Mathf.Floor(UnityEngine.Random.Range(1f, 2.9999f));
                if (rolledNumber == 1)
                    StartCoroutine(this.Anim2Trig(3));
                else if (rolledNumber == 2)
                    StartCoroutine(this.Anim3Trig(2));
                diceRolled = false;
            }
            else if (diceSwitch == 2)
            {
                // Tier 2: a 1 runs Anim2Trig(4), a 2 runs Anim3Trig(3).
                rolledNumber = (int)UnityEngine.Mathf.Floor(UnityEngine.Random.Range(1f, 2.9999f));
                if (rolledNumber == 1)
                    StartCoroutine(this.Anim2Trig(4));
                else if (rolledNumber == 2)
                    StartCoroutine(this.Anim3Trig(3));
                diceRolled = false;
            }
            else if (diceSwitch == 3)
            {
                // Tier 3 draws 1 to 5. A 1 or 2 runs Anim2Trig(4), a 3 or 4 runs Anim3Trig(3), and
                // a 5 runs Anim3Trig(4), which also pushes the next roll 4 s later.
                rolledNumber = (int)UnityEngine.Mathf.Floor(UnityEngine.Random.Range(1f, 5.9999f));
                if (rolledNumber == 1)
                    StartCoroutine(this.Anim2Trig(4));
                else if (rolledNumber == 2)
                    StartCoroutine(this.Anim2Trig(4));
                else if (rolledNumber == 3)
                    StartCoroutine(this.Anim3Trig(3));
                else if (rolledNumber == 4)
                    StartCoroutine(this.Anim3Trig(3));
                else if (rolledNumber == 5)
                    StartCoroutine(this.Anim3Trig(4));
                diceRolled = false;
            }
        }
        if (gameOverOn)
        {
            // backButtonPressed is set as well, so Escape cannot follow with a second GameOver.
            this.GameOver();
            backButtonPressed = true;
            gameOverOn = false;
        }
    }

    /// <summary>
    /// Shows the current rank. It picks the label and rocket prefab by speedNameInt, spawns that
    /// rocket at this object's position, and rewrites multiText. Above 10 no branch matches:
    /// speedName keeps its last label, nothing spawns, and only the multiplier in the text changes.
    /// </summary>
    public virtual void LevelSwitch()
    {
        if (speedNameInt == 1)
        {
            speedName = "Novice";
            UnityEngine.Object.Instantiate(rocket, this.transform.position, UnityEngine.Quaternion.identity);
        }
        else if (speedNameInt == 2)
        {
            speedName = "Intermediate";
            UnityEngine.Object.Instantiate(rocket2, this.transform.position, UnityEngine.Quaternion.identity);
        }
        else if (speedNameInt == 3)
        {
            speedName = "Adrenaline Junkie";
            UnityEngine.Object.Instantiate(rocket3, this.transform.position, UnityEngine.Quaternion.identity);
        }
        else if (speedNameInt == 4)
        {
            speedName = "Speed Freak";
            // GetInt returns 0 for a key never written, so this unlock spawns on the first run
            // that reaches rank 4 and never again once 1 is stored. Ranks 8, 9 and 10 guard their
            // trophies the same way.
            int prefTrophy1 = UnityEngine.PlayerPrefs.GetInt("SpaceTrophy1");
            if (prefTrophy1 == 0)
            {
                UnityEngine.Object.Instantiate(trophy1Unlock, this.transform.position, UnityEngine.Quaternion.identity);
                UnityEngine.PlayerPrefs.SetInt("SpaceTrophy1", 1);
            }
            UnityEngine.Object.Instantiate(rocket4, this.transform.position, UnityEngine.Quaternion.identity);
        }
        else if (speedNameInt == 5)
        {
            speedName = "Speed Veteran";
            UnityEngine.Object.Instantiate(rocket5, this.transform.position, UnityEngine.Quaternion.identity);
        }
        else if (speedNameInt == 6)
        {
            speedName = "Subsonic";
            UnityEngine.Object.Instantiate(rocket6, this.transform.position, UnityEngine.Quaternion.identity);
        }
        else if (speedNameInt == 7)
        {
            speedName = "Transonic";
            UnityEngine.Object.Instantiate(rocket7, this.transform.position, UnityEngine.Quaternion.identity);
        }
        else if (speedNameInt == 8)
        {
            speedName = "Supersonic";
            int prefTrophy2 = UnityEngine.PlayerPrefs.GetInt("SpaceTrophy2");
            if (prefTrophy2 == 0)
            {
                UnityEngine.Object.Instantiate(trophy2Unlock, this.transform.position, UnityEngine.Quaternion.identity);
                UnityEngine.PlayerPrefs.SetInt("SpaceTrophy2", 1);
            }
            UnityEngine.Object.Instantiate(rocket8, this.transform.position, UnityEngine.Quaternion.identity);
        }
        else if (speedNameInt == 9)
        {
            speedName = "Hypersonic";
            int prefTrophy3 = UnityEngine.PlayerPrefs.GetInt("SpaceTrophy3");
            if (prefTrophy3 == 0)
            {
                UnityEngine.Object.Instantiate(trophy3Unlock, this.transform.position, UnityEngine.Quaternion.identity);
                UnityEngine.PlayerPrefs.SetInt("SpaceTrophy3", 1);
            }
            UnityEngine.Object.Instantiate(rocket9, this.transform.position, UnityEngine.Quaternion.identity);
        }
        else if (speedNameInt == 10)
        {
            speedName = "Faster Than Light";
            int prefTrophy4 = UnityEngine.PlayerPrefs.GetInt("SpaceTrophy4");
            if (prefTrophy4 == 0)
            {
                UnityEngine.Object.Instantiate(trophy4Unlock, this.transform.position, UnityEngine.Quaternion.identity);
                UnityEngine.PlayerPrefs.SetInt("SpaceTrophy4", 1);
            }
            UnityEngine.Object.Instantiate(rocket10, this.transform.position, UnityEngine.Quaternion.identity);
        }
        // speedName is an object, so + uses its ToString, and the multiplier is appended with
        // default float formatting.
        multiText.text = speedName + " (x" + multiplier + ")";
    }

    /// <summary>
    /// Two-barrier patterns chosen by type. Each branch sets Barrier1 and then Barrier4 to state 2
    /// with a short gap, fires flashes and Bar1Trig or Bar4Trig moves with shakes, then resets both
    /// barriers and calls GC.Collect. gameActive is checked only where a branch or sub-branch
    /// starts, so a branch already under way finishes its timed steps after GameOver.
    /// </summary>
    public virtual System.Collections.IEnumerator Anim2Trig(int type)
    {
        // Runs 0.25 + 0.5 + 2.25 = 3 s, so it ends before the next roll 4 s later. Barrier1 moves
        // and Barrier4 switches to state 3.
        if (type == 1 && gameActive)
        {
            Barrier1.stateChange = 2;
            yield return new UnityEngine.WaitForSeconds(0.25f);
            Barrier4.stateChange = 2;
            yield return new UnityEngine.WaitForSeconds(0.5f);
            SpaceFlash4.flashIsCalled = true;
            Bar1Trig(true, 3, 4, 10, 2);
            Barrier4.stateChange = 3;
            ScreenShake.shake = 0.1f;
            yield return new UnityEngine.WaitForSeconds(2.25f);
            Bar1Trig(false, 1, 1, 6, 1);
            Barrier4.stateChange = 1;
            System.GC.Collect();
        }
        // Mirror of type 1, with Barrier4 moving and Barrier1 switching to state 3, and equal
        // 0.375 s gaps; it also runs 3 s.
        if (type == 2 && gameActive)
        {
            Barrier1.stateChange = 2;
            yield return new UnityEngine.WaitForSeconds(0.375f);
            Barrier4.stateChange = 2;
            yield return new UnityEngine.WaitForSeconds(0.375f);
            SpaceFlash5.flashIsCalled = true;
            Barrier1.stateChange = 3;
            Bar4Trig(true, 3, 2, 10, 2);
            ScreenShake.shake = 0.1f;
            yield return new UnityEngine.WaitForSeconds(2.25f);
            Barrier1.stateChange = 1;
            Bar4Trig(false, 1, 5, 6, 1);
            System.GC.Collect();
        }
        if (type == 3 && gameActive)
        {
            Barrier1.stateChange = 2;
            yield return new UnityEngine.WaitForSeconds(0.25f);
            Barrier4.stateChange = 2;
            // The sub-pattern is chosen before the wait and kept in the shared rolledNumber field,
            // which is read back after 0.5 s. Each choice leads with a different barrier.
            rolledNumber = (int)UnityEngine.Mathf.Floor(UnityEngine.Random.Range(1f, 2.9999f));
            yield return new UnityEngine.WaitForSeconds(0.5f);
            if (rolledNumber == 1 && gameActive)
            {
                SpaceFlash4.flashIsCalled = true;
                Bar1Trig(true, 3, 4, 10, 2);
                Barrier4.stateChange = 3;
                ScreenShake.shake = 0.1f;
                yield return new UnityEngine.WaitForSeconds(1.5f);
                SpaceFlash1.flashIsCalled = true;
                SpaceFlash3.flashIsCalled = true;
                Bar1Trig(true, 3, 3, 10, 2);
                ScreenShake.shake = 0.1f;
                // The second barrier follows 0.5 s after the first. The branch totals 0.25 + 0.5 +
                // 1.5 + 0.5 + 1 = 3.75 s.
                yield return new UnityEngine.WaitForSeconds(0.5f);
                Bar4Trig(true, 3, 3, 10, 2);
                ScreenShake.shake = 0.1f;
                yield return new UnityEngine.WaitForSeconds(1);
                Bar1Trig(false, 1, 1, 6, 1);
                Bar4Trig(false, 1, 5, 6, 1);
                System.GC.Collect();
            }
            if (rolledNumber == 2 && gameActive)
            {
                SpaceFlash5.flashIsCalled = true;
                Bar4Trig(true, 3, 2, 10, 2);
                Barrier1.stateChange = 3;
                ScreenShake.shake = 0.1f;
                yield return new UnityEngine.WaitForSeconds(1.5f);
                SpaceFlash1.flashIsCalled = true;
                SpaceFlash3.flashIsCalled = true;
                Bar4Trig(true, 3, 3, 10, 2);
                ScreenShake.shake = 0.1f;
                yield return new UnityEngine.WaitForSeconds(0.5f);
                Bar1Trig(true, 3, 3, 10, 2);
                ScreenShake.shake = 0.1f;
                yield return new UnityEngine.WaitForSeconds(1);
                Bar1Trig(false, 1, 1, 6, 1);
                Bar4Trig(false, 1, 5, 6, 1);
                System.GC.Collect();
            }
        }
        if (type == 4 && gameActive)
        {
            Barrier1.stateChange = 2;
            yield return new UnityEngine.WaitForSeconds(0.25f);
            Barrier4.stateChange = 2;
            // Same structure as type 3, but the second move drives both barriers at once at speed
            // 5 instead of 10.
            rolledNumber = (int)UnityEngine.Mathf.Floor(UnityEngine.Random.Range(1f, 2.9999f));
            yield return new UnityEngine.WaitForSeconds(0.5f);
            if (rolledNumber == 1 && gameActive)
            {
                SpaceFlash4.flashIsCalled = true;
                Bar1Trig(true, 3, 4, 10, 2);
                Barrier4.stateChange = 3;
                ScreenShake.shake = 0.1f;
                yield return new UnityEngine.WaitForSeconds(1.5f);
                SpaceFlash1.flashIsCalled = true;
                SpaceFlash3.flashIsCalled = true;
                // At multiplier 1.3, speed 5 becomes speedMultiplier 6.5, against 13 for the
                // speed-10 moves.
                Bar1Trig(true, 3, 3, 5, 2);
                Bar4Trig(true, 3, 3, 5, 2);
                ScreenShake.shake = 0.1f;
                yield return new UnityEngine.WaitForSeconds(1.5f);
                Bar1Trig(false, 1, 1, 6, 1);
                Bar4Trig(false, 1, 5, 6, 1);
                System.GC.Collect();
            }
            if (rolledNumber == 2 && gameActive)
            {
                SpaceFlash5.flashIsCalled = true;
                Bar4Trig(true, 3, 2, 10, 2);
                Barrier1.stateChange = 3;
                ScreenShake.shake = 0.1f;
                yield return new UnityEngine.WaitForSeconds(1.5f);
                SpaceFlash1.flashIsCalled = true;
                SpaceFlash3.flashIsCalled = true;
                Bar1Trig(true, 3, 3, 5, 2);
                Bar4Trig(true, 3, 3, 5, 2);
                ScreenShake.shake = 0.1f;
                yield return new UnityEngine.WaitForSeconds(1.5f);
                Bar1Trig(false, 1, 1, 6, 1);
                Bar4Trig(false, 1, 5, 6, 1);
                System.GC.Collect();
            }
        }
    }

    /// <summary>
    /// Patterns whose opening move sends both barriers to position 3 together, except type 4, which
    /// also shifts the roll schedule. Types 2 to 4 pick follow-up moves from one or two rolls made
    /// before a 1.5 s wait.
    /// </summary>
    public virtual System.Collections.IEnumerator Anim3Trig(int type)
    {
        // Single simultaneous move; it runs 0.25 + 0.5 + 2.25 = 3 s.
        if (type == 1 && gameActive)
        {
            Barrier1.stateChange = 2;
            yield return new UnityEngine.WaitForSeconds(0.25f);
            Barrier4.stateChange = 2;
            yield return new UnityEngine.WaitForSeconds(0.5f);
            SpaceFlash1.flashIsCalled = true;
            SpaceFlash3.flashIsCalled = true;
            Bar1Trig(true, 3, 3, 10, 2);
            Bar4Trig(true, 3, 3, 10, 2);
            ScreenShake.shake = 0.1f;
            yield return new UnityEngine.WaitForSeconds(2.25f);
            Bar1Trig(false, 1, 1, 6, 1);
            Bar4Trig(false, 1, 5, 6, 1);
            System.GC.Collect();
        }
        if (type == 2 && gameActive)
        {
            Barrier1.stateChange = 2;
            yield return new UnityEngine.WaitForSeconds(0.25f);
            Barrier4.stateChange = 2;
            yield return new UnityEngine.WaitForSeconds(0.5f);
            SpaceFlash1.flashIsCalled = true;
            SpaceFlash3.flashIsCalled = true;
            Bar1Trig(true, 3, 3, 10, 2);
            Bar4Trig(true, 3, 3, 10, 2);
            ScreenShake.shake = 0.1f;
            // The follow-up is chosen here and kept in rolledSubNumber across the wait.
            rolledSubNumber = (int)UnityEngine.Mathf.Floor(UnityEngine.Random.Range(1f, 2.9999f));
            yield return new UnityEngine.WaitForSeconds(1.5f);
            if (rolledSubNumber == 1 && gameActive)
            {
                SpaceFlash2.flashIsCalled = true;
                SpaceFlash3.flashIsCalled = true;
                Bar1Trig(true, 3, 1, 10, 2);
                ScreenShake.shake = 0.1f;
                yield return new UnityEngine.WaitForSeconds(0.5f);
                Bar4Trig(true, 3, 2, 10, 2);
                ScreenShake.shake = 0.1f;
                yield return new UnityEngine.WaitForSeconds(1);
                Bar1Trig(false, 1, 1, 6, 1);
                Bar4Trig(false, 1, 5, 6, 1);
                System.GC.Collect();
            }
            if (rolledSubNumber == 2 && gameActive)
            {
                SpaceFlash1.flashIsCalled = true;
                SpaceFlash2.flashIsCalled = true;
                Bar4Trig(true, 3, 5, 10, 2);
                ScreenShake.shake = 0.1f;
                yield return new UnityEngine.WaitForSeconds(0.5f);
                Bar1Trig(true, 3, 4, 10, 2);
                ScreenShake.shake = 0.1f;
                yield return new UnityEngine.WaitForSeconds(1);
                Bar1Trig(false, 1, 1, 6, 1);
                Bar4Trig(false, 1, 5, 6, 1);
                System.GC.Collect();
            }
        }
        if (type == 3 && gameActive)
        {
            Barrier1.stateChange = 2;
            yield return new UnityEngine.WaitForSeconds(0.25f);
            Barrier4.stateChange = 2;
            yield return new UnityEngine.WaitForSeconds(0.5f);
            SpaceFlash1.flashIsCalled = true;
            SpaceFlash3.flashIsCalled = true;
            Bar1Trig(true, 3, 3, 10, 2);
            Bar4Trig(true, 3, 3, 10, 2);
            ScreenShake.shake = 0.1f;
            // Like type 2, but each follow-up moves both barriers at once at speed 5 and holds 1.5
            // s.
            rolledSubNumber = (int)UnityEngine.Mathf.Floor(UnityEngine.Random.Range(1f, 2.9999f));
            yield return new UnityEngine.WaitForSeconds(1.5f);
            if (rolledSubNumber == 1 && gameActive)
            {
                SpaceFlash2.flashIsCalled = true;
                SpaceFlash3.flashIsCalled = true;
                Bar1Trig(true, 3, 1, 5, 2);
                Bar4Trig(true, 3, 2, 5, 2);
                ScreenShake.shake = 0.1f;
                yield return new UnityEngine.WaitForSeconds(1.5f);
                Bar1Trig(false, 1, 1, 6, 1);
                Bar4Trig(false, 1, 5, 6, 1);
                System.GC.Collect();
            }
            if (rolledSubNumber == 2 && gameActive)
            {
                SpaceFlash1.flashIsCalled = true;
                SpaceFlash2.flashIsCalled = true;
                Bar1Trig(true, 3, 4, 5, 2);
                Bar4Trig(true, 3, 5, 5, 2);
                ScreenShake.shake = 0.1f;
                yield return new UnityEngine.WaitForSeconds(1.5f);
                Bar1Trig(false, 1, 1, 6, 1);
                Bar4Trig(false, 1, 5, 6, 1);
                System.GC.Collect();
            }
        }
        if (type == 4 && gameActive)
        {
            // Applied before the first wait, in the same frame Update started this coroutine. The
            // next roll therefore comes 8 s after this one instead of 4, which covers the 0.25 +
            // 0.5 + 1.5 + 5 = 7.25 s this branch runs.
            offset += 4;
            Barrier1.stateChange = 2;
            yield return new UnityEngine.WaitForSeconds(0.25f);
            Barrier4.stateChange = 2;
            yield return new UnityEngine.WaitForSeconds(0.5f);
            SpaceFlash1.flashIsCalled = true;
            SpaceFlash3.flashIsCalled = true;
            Bar1Trig(true, 3, 3, 10, 2);
            Bar4Trig(true, 3, 3, 10, 2);
            ScreenShake.shake = 0.1f;
            // Two rolls make four combinations: rolledNumber picks which pair of flashes and move
            // set leads, rolledSubNumber picks between a two-step lead and a one-step lead.
            rolledNumber = (int)UnityEngine.Mathf.Floor(UnityEngine.Random.Range(1f, 2.9999f));
            rolledSubNumber = (int)UnityEngine.Mathf.Floor(UnityEngine.Random.Range(1f, 2.9999f));
            yield return new UnityEngine.WaitForSeconds(1.5f);
            if (rolledNumber == 1 && gameActive)
            {
                SpaceFlash2.flashIsCalled = true;
                SpaceFlash3.flashIsCalled = true;
                if (rolledSubNumber == 1 && gameActive)
                {
                    Bar1Trig(true, 3, 1, 5, 2);
                    Bar4Trig(true, 3, 2, 5, 2);
                    ScreenShake.shake = 0.1f;
                    yield return new UnityEngine.WaitForSeconds(2);
                    SpaceFlash1.flashIsCalled = true;
                    SpaceFlash2.flashIsCalled = true;
                    Bar1Trig(true, 3, 4, 5, 2);
                    Bar4Trig(true, 3, 5, 5, 2);
                    ScreenShake.shake = 0.1f;
                    yield return new UnityEngine.WaitForSeconds(3);
                    Bar1Trig(false, 1, 1, 6, 1);
                    Bar4Trig(false, 1, 5, 6, 1);
                    System.GC.Collect();
                }
                if (rolledSubNumber == 2 && gameActive)
                {
                    Bar1Trig(true, 3, 1, 10, 2);
                    ScreenShake.shake = 0.1f;
                    yield return new UnityEngine.WaitForSeconds(0.5f);
                    Bar4Trig(true, 3, 2, 10, 2);
                    ScreenShake.shake = 0.1f;
                    yield return new UnityEngine.WaitForSeconds(1.5f);
                    SpaceFlash1.flashIsCalled = true;
                    SpaceFlash2.flashIsCalled = true;
                    Bar1Trig(true, 3, 4, 5, 2);
                    Bar4Trig(true, 3, 5, 5, 2);
                    ScreenShake.shake = 0.1f;
                    yield return new UnityEngine.WaitForSeconds(3);
                    Bar1Trig(false, 1, 1, 6, 1);
                    Bar4Trig(false, 1, 5, 6, 1);
                    System.GC.Collect();
                }
            }
            if (rolledNumber == 2 && gameActive)
            {
                SpaceFlash1.flashIsCalled = true;
                SpaceFlash2.flashIsCalled = true;
                if (rolledSubNumber == 1 && gameActive)
                {
                    Bar1Trig(true, 3, 4, 5, 2);
                    Bar4Trig(true, 3, 5, 5, 2);
                    ScreenShake.shake = 0.1f;
                    yield return new UnityEngine.WaitForSeconds(2);
                    SpaceFlash2.flashIsCalled = true;
                    SpaceFlash3.flashIsCalled = true;
                    Bar1Trig(true, 3, 1, 5, 2);
                    Bar4Trig(true, 3, 2, 5, 2);
                    ScreenShake.shake = 0.1f;
                    yield return new UnityEngine.WaitForSeconds(3);
                    Bar1Trig(false, 1, 1, 6, 1);
                    Bar4Trig(false, 1, 5, 6, 1);
                    System.GC.Collect();
                }
                if (rolledSubNumber == 2 && gameActive)
                {
                    Bar4Trig(true, 3, 5, 10, 2);
                    ScreenShake.shake = 0.1f;
                    yield return new UnityEngine.WaitForSeconds(0.5f);
                    Bar1Trig(true, 3, 4, 10, 2);
                    ScreenShake.shake = 0.1f;
                    yield return new UnityEngine.WaitForSeconds(1.5f);
                    SpaceFlash2.flashIsCalled = true;
                    SpaceFlash3.flashIsCalled = true;
                    Bar1Trig(true, 3, 1, 5, 2);
                    Bar4Trig(true, 3, 2, 5, 2);
                    ScreenShake.shake = 0.1f;
                    yield return new UnityEngine.WaitForSeconds(3);
                    Bar1Trig(false, 1, 1, 6, 1);
                    Bar4Trig(false, 1, 5, 6, 1);
                    System.GC.Collect();
                }
            }
        }
    }

    /// <summary>
    /// Four-barrier pattern. Barriers 2 and 3 enter state 2 before 1 and 4, all four move at speed
    /// 2.5 (3.25 at multiplier 1.3), then barriers 2 and 3 swap positions. It runs 3 s and does not
    /// check gameActive.
    /// </summary>
    public virtual System.Collections.IEnumerator Anim4Trig()
    {
        Barrier2.stateChange = 2;
        Barrier3.stateChange = 2;
        yield return new UnityEngine.WaitForSeconds(0.375f);
        Barrier1.stateChange = 2;
        Barrier4.stateChange = 2;
        yield return new UnityEngine.WaitForSeconds(0.375f);
        SpaceFlash6.flashIsCalled = true;
        SpaceFlash7.flashIsCalled = true;
        SpaceFlash8.flashIsCalled = true;
        SpaceFlash9.flashIsCalled = true;
        Bar1Trig(true, 3, 2, 2.5f, 2);
        Bar2Trig(true, 3, 2, 2.5f, 2);
        Bar3Trig(true, 3, 3, 2.5f, 2);
        Bar4Trig(true, 3, 4, 2.5f, 2);
        ScreenShake.shake = 0.1f;
        yield return new UnityEngine.WaitForSeconds(1);
        Bar2Trig(true, 3, 3, 5, 2);
        Bar3Trig(true, 3, 2, 5, 2);
        ScreenShake.shake = 0.1f;
        yield return new UnityEngine.WaitForSeconds(1.25f);
        Bar1Trig(false, 1, 1, 6, 1);
        Bar2Trig(false, 1, 1, 6, 1);
        Bar3Trig(false, 1, 1, 6, 1);
        Bar4Trig(false, 1, 5, 6, 1);
        System.GC.Collect();
    }

    /// <summary>
    /// Writes one move order into Barrier1's static fields. speed is scaled by the multiplier at
    /// call time, e.g. speed 10 at multiplier 1.5 sets speedMultiplier 15; a later level-up does
    /// not change an order already written.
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
    /// Same as Bar1Trig, for Barrier2.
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
    /// Same as Bar1Trig, for Barrier3.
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
    /// Same as Bar1Trig, for Barrier4.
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
    /// Ends the round. Locking the clock freezes mainTimer, which also stops further rolls and
    /// level-ups, and clearing gameActive stops pattern branches not yet started. It then starts
    /// FaderPaused, which chains into FaderDelay, and SpaceTimerDelay; the retry swipe is enabled
    /// 1.5 s after this call.
    /// </summary>
    public virtual void GameOver()
    {
        Barrier1.triggerOff = true;
        Barrier2.triggerOff = true;
        Barrier3.triggerOff = true;
        Barrier4.triggerOff = true;
        Barrier1.alphaType = 1;
        Barrier2.alphaType = 1;
        Barrier3.alphaType = 1;
        Barrier4.alphaType = 1;
        Barrier1Ext.triggerOff = true;
        Barrier4Ext.triggerOff = true;
        timerLocked = true;
        SpaceTimer.prefsLocked = true;
        this.audio.Stop();
        BlackAlpha.alphaType = 2;
        GameOverTitleText.alphaType = 1;
        gameActive = false;
        SpaceArrowSpawner.spawnType = 1;
        EdgeLeft.alphaType = 1;
        EdgeRight.alphaType = 1;
        this.audio.PlayOneShot(gameOverSound);
        SpaceGetTime.getTime = true;
        // multiplier is static, so it is put back to the base 1.3 here; Start sets the same value
        // again.
        multiplier = 1.3f;
        ScreenShake.shake = 0.2f;
        StartCoroutine(this.FaderPaused());
        // Runs after any trophy LevelSwitch stored during this round, so the count includes them.
        this.NextLabelCount();
        MenuButtonCollider.pressActiveDelay = true;
        RetryButtonCollider.pressActiveDelay = true;
        StartCoroutine(this.SpaceTimerDelay());
    }

    /// <summary>
    /// One second after game over, hides the timer, moves the best-time text to x = 20 and clears
    /// multiText. transform.position returns a Vector3 copy, so x is changed on the copy and the
    /// copy is assigned back.
    /// </summary>
    public virtual System.Collections.IEnumerator SpaceTimerDelay()
    {
        yield return new UnityEngine.WaitForSeconds(1);
        SpaceTimer.alphaOff = true;
        UnityEngine.Vector3 bestTimePosition = bestTimeGameText.transform.position;
        bestTimePosition.x = 20;
        bestTimeGameText.transform.position = bestTimePosition;
        multiText.text = string.Empty;
    }

    /// <summary>
    /// Shows the next rank to aim for from the stored trophy flags. LevelSwitch writes each key as
    /// 1, so the sum runs 0 to 4; e.g. trophies 1 and 2 stored give 2, which shows the rank-9
    /// label. The sum ignores which trophies are stored, and a sum outside 0 to 4 leaves the text
    /// unchanged.
    /// </summary>
    public virtual void NextLabelCount()
    {
        int prefs1 = UnityEngine.PlayerPrefs.GetInt("SpaceTrophy1");
        int prefs2 = UnityEngine.PlayerPrefs.GetInt("SpaceTrophy2");
        int prefs3 = UnityEngine.PlayerPrefs.GetInt("SpaceTrophy3");
        int prefs4 = UnityEngine.PlayerPrefs.GetInt("SpaceTrophy4");
        int trophyCount = prefs1 + prefs2 + prefs3 + prefs4;
        if (trophyCount == 0)
            nextLabel.text = "Speed Freak!";
        else if (trophyCount == 1)
            nextLabel.text = "SuperSonic!";
        else if (trophyCount == 2)
            nextLabel.text = "HyperSonic";
        else if (trophyCount == 3)
            nextLabel.text = "Faster Than Light!";
        else if (trophyCount == 4)
            nextLabel.text = "All Labels Got!";
    }

    /// <summary>
    /// Keeps Fader paused for 1 s, then locks it and starts FaderDelay. In the same frame it sets
    /// SpaceTimeAndScore, Floor, GoRight and GOLeft to their next lerp or scale state.
    /// </summary>
    public virtual System.Collections.IEnumerator FaderPaused()
    {
        Fader.faderPaused = true;
        yield return new UnityEngine.WaitForSeconds(1);
        Fader.faderPaused = false;
        Fader.faderLocked = true;
        StartCoroutine(this.FaderDelay());
        SpaceTimeAndScore.lerpType = 1;
        Floor.scaleType = 2;
        GoRight.lerpType = 1;
        GOLeft.lerpType = 1;
    }

    /// <summary>
    /// Half a second after the lock, frees Fader and turns on touch and the retry swipe, so input
    /// stays off for 1.5 s after GameOver.
    /// </summary>
    public virtual System.Collections.IEnumerator FaderDelay()
    {
        yield return new UnityEngine.WaitForSeconds(0.5f);
        Fader.faderLocked = false;
        Fader.touchActive = true;
        Fader.retrySwipeActive = true;
    }

    /// <summary>
    /// Fills each component reference by type from components on this same GameObject. GetComponent
    /// returns null for a type that is not attached, leaving that field null.
    /// </summary>
    public virtual void Main()
    {
        spaceTimer = ((SpaceTimer)(this.gameObject.GetComponent(typeof(SpaceTimer))));
        fader = ((Fader)(this.gameObject.GetComponent(typeof(Fader))));
        flash1 = ((SpaceFlash1)(this.gameObject.GetComponent(typeof(SpaceFlash1))));
        flash2 = ((SpaceFlash2)(this.gameObject.GetComponent(typeof(SpaceFlash2))));
        flash3 = ((SpaceFlash3)(this.gameObject.GetComponent(typeof(SpaceFlash3))));
        flash4 = ((SpaceFlash4)(this.gameObject.GetComponent(typeof(SpaceFlash4))));
        flash5 = ((SpaceFlash5)(this.gameObject.GetComponent(typeof(SpaceFlash5))));
        flash6 = ((SpaceFlash6)(this.gameObject.GetComponent(typeof(SpaceFlash6))));
        flash7 = ((SpaceFlash7)(this.gameObject.GetComponent(typeof(SpaceFlash7))));
        flash8 = ((SpaceFlash8)(this.gameObject.GetComponent(typeof(SpaceFlash8))));
        flash9 = ((SpaceFlash9)(this.gameObject.GetComponent(typeof(SpaceFlash9))));
        bar1 = ((Barrier1)(this.gameObject.GetComponent(typeof(Barrier1))));
        bar2 = ((Barrier2)(this.gameObject.GetComponent(typeof(Barrier2))));
        bar3 = ((Barrier3)(this.gameObject.GetComponent(typeof(Barrier3))));
        bar4 = ((Barrier4)(this.gameObject.GetComponent(typeof(Barrier4))));
        bar1Ext = ((Barrier1Ext)(this.gameObject.GetComponent(typeof(Barrier1Ext))));
        bar4Ext = ((Barrier4Ext)(this.gameObject.GetComponent(typeof(Barrier4Ext))));
        barTens = ((BarTens)(this.gameObject.GetComponent(typeof(BarTens))));
        barUnits = ((BarUnits)(this.gameObject.GetComponent(typeof(BarUnits))));
        barCounts = ((BarCounts)(this.gameObject.GetComponent(typeof(BarCounts))));
        barColon = ((BarColon)(this.gameObject.GetComponent(typeof(BarColon))));
        spectrumAnalyzer = ((SpectrumAnalyzer)(this.gameObject.GetComponent(typeof(SpectrumAnalyzer))));
        spectrumBlockSpace = ((SpectrumBlockSpace)(this.gameObject.GetComponent(typeof(SpectrumBlockSpace))));
        gameOverTitleText = ((GameOverTitleText)(this.gameObject.GetComponent(typeof(GameOverTitleText))));
        spaceGetTime = ((SpaceGetTime)(this.gameObject.GetComponent(typeof(SpaceGetTime))));
        backdrop = ((BackDrop)(this.gameObject.GetComponent(typeof(BackDrop))));
        multiColor = ((MultiColor)(this.gameObject.GetComponent(typeof(MultiColor))));
        blackAlpha = ((BlackAlpha)(this.gameObject.GetComponent(typeof(BlackAlpha))));
        goRight = ((GoRight)(this.gameObject.GetComponent(typeof(GoRight))));
        goLeft = ((GOLeft)(this.gameObject.GetComponent(typeof(GOLeft))));
        spaceTimeAndScore = ((SpaceTimeAndScore)(this.gameObject.GetComponent(typeof(SpaceTimeAndScore))));
        floor = ((Floor)(this.gameObject.GetComponent(typeof(Floor))));
        spaceArrowSpawner = ((SpaceArrowSpawner)(this.gameObject.GetComponent(typeof(SpaceArrowSpawner))));
        edgeLeft = ((EdgeLeft)(this.gameObject.GetComponent(typeof(EdgeLeft))));
        edgeRight = ((EdgeRight)(this.gameObject.GetComponent(typeof(EdgeRight))));
        fastPlanet = ((FastPlanet)(this.gameObject.GetComponent(typeof(FastPlanet))));
        midPlanet = ((MidPlanet)(this.gameObject.GetComponent(typeof(MidPlanet))));
        slowPlanet = ((SlowPlanet)(this.gameObject.GetComponent(typeof(SlowPlanet))));
        spaceBestTime = ((SpaceBestTime)(this.gameObject.GetComponent(typeof(SpaceBestTime))));
        spaceBestTime2 = ((SpaceBestTime2)(this.gameObject.GetComponent(typeof(SpaceBestTime2))));
        retryButtonCollider = ((RetryButtonCollider)(this.gameObject.GetComponent(typeof(RetryButtonCollider))));
        menuButtonCollider = ((MenuButtonCollider)(this.gameObject.GetComponent(typeof(MenuButtonCollider))));
    }
}
