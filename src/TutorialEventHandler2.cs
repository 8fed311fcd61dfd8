/*
 * Runs the second tutorial as a timed script. Update advances mainTimer and runs the step block
 * whose index matches step once mainTimer reaches stepTime. Each block writes static flags on the
 * barrier, fader, flash and line classes, and those components poll the flags. The player's
 * results come back through static fields that this class does not set: hitNumber for edge-box
 * touches and passType for pass or fail, which decide whether step moves on or rewinds. Coroutines
 * stagger barrier effects, the Trig helpers pack barrier movement settings scaled by multiplier,
 * and step 14 loads the fadeout scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TutorialEventHandler2 : MonoBehaviour {
  public TextMesh tutorialText;
	[System.NonSerialized]
	public static float multiplier;
	public AudioClip gameOverSound;
	[System.NonSerialized]
	public static bool nearActive;
	[System.NonSerialized]
	public static int tempScore;
	[System.NonSerialized]
	public static bool gameActive;
	[System.NonSerialized]
	public static int hitNumber;
	[System.NonSerialized]
	public static int passType;
	/// <summary>
	/// Seconds counted since timerDelay unlocked the timer.
	/// </summary>
	private float mainTimer;
	private float timerDelta;
	private int score;
	private float booster;
	private bool timerLocked;
	/// <summary>
	/// The mainTimer value at which the next step block may fire.
	/// </summary>
	private int stepTime;
	private int step;
	/// <summary>
	/// While true, the next mouse-button press sets TutorialFader2.touchActive and clears this
	/// flag.
	/// </summary>
	private bool touchCheck;
  private bool hitBoxCalled;
  public AudioClip donk1;
  public AudioClip donk2;
  public AudioClip endHitSound;
  public TutorialBarrier1 bar1;
  public Barrier2 bar2;
  public Barrier3 bar3;
  public TutorialBarrier4 bar4;
  public SpectrumAnalyzer spectrumAnalyzer;
  public SpectrumBlockFadeOut spectrumBlockFadeOut;
  public TutorialFlash1 tutorialFlash1;
  public TutorialFlash2 tutorialFlash2;
  public TutorialFader2 tutorialFader2;
  public LineInactive lineInactive;
  public LineRedZone lineRedZone;
  public LineBarriers lineBarriers;
  public LineFader lineFader;
  public LineRedHot lineRedHot;
  public GameObject hitBox;
  private int soundNumber;
  /// <summary>
  /// Makes the red-zone effects of step 4 run once per pass. Step 6 clears it before rewinding so
  /// that a retry replays them.
  /// </summary>
  private bool redZoneCalled;
  /// <summary>
  /// Set after the first failed run, so later failures show "One more time.." and step 7 skips its
  /// explanation.
  /// </summary>
  private bool redHotNotified;
  public bool audioOn;

  /// <summary>
  /// The score booster starts at 2.
  /// </summary>
  public TutorialEventHandler2() {
    booster = 2.0F;
  }

  public virtual void Start() {
    timerLocked = true;
    audioOn = false;
    StartCoroutine(timerDelay());
    stepTime = 0;
    multiplier = 1.1F;
    gameActive = true;
    step = 0;
    touchCheck = false;
    hitNumber = 0;
    hitBoxCalled = false;
    // Barrier material indices are static, so they are reset here for a fresh run.
    TutorialBarrier1.materialNumber = 1;
    Barrier2.materialNumber = 1;
    Barrier3.materialNumber = 1;
    TutorialBarrier4.materialNumber = 1;
    passType = 0;
  }

  /// <summary>
  /// After 0.25 s, lets mainTimer start counting and sets audioOn so Update starts this object's
  /// AudioSource.
  /// </summary>
  public virtual IEnumerator timerDelay() {
    yield return new WaitForSeconds(0.25F);
    timerLocked = false;
    audioOn = true;
  }

  public virtual void Update() {
    if (!timerLocked) {
      mainTimer += Time.deltaTime;
      // Truncated to hundredths: 3.14159 becomes 3.14.
      timerDelta = Mathf.Floor((mainTimer * 100)) / 100;
    }

    if (audioOn) {
      // audioOn is cleared right after, so Play runs once per request rather than every frame.
      audio.Play();
      audioOn = false;
    }

    // The step machine: each block runs when mainTimer reaches stepTime and step is its index.
    // Adding to stepTime schedules the next block.
    if ((mainTimer >= 0) && (stepTime == 0)) {
      tutorialText.text = "This is your fader";
      LineFader.alphaOn = true;
      stepTime += 4;
    }

    // This block never advances step. It re-fires every 4 s until the hit-sound block below sees
    // hitNumber reach 2, so the player must touch both edge boxes to go on.
    if ((mainTimer >= stepTime) && (step == 0)) {
      LineFader.alphaOn = false;
      // PlayerPrefs.GetInt gives 0 for an unset key, which matches neither case and leaves the
      // text unchanged.
      int controlType = PlayerPrefs.GetInt("ControlType");
      switch (controlType) {
        case 1:
          tutorialText.text = "Tilt to move it";
          break;
        case 2:
          tutorialText.text = "Touch to move it";
          touchCheck = true;
          break;
      }
      TutorialFader2.faderLockedType = 0;
      // hitBoxCalled stops the two boxes at x = -7.25 and 7.25, the fader's clamp limits, from
      // being spawned again on each 4 s re-fire.
      if (!hitBoxCalled) {
        Instantiate(hitBox, new Vector3(-7.25F, 0, 0), Quaternion.identity);
        Instantiate(hitBox, new Vector3(7.25F, 0, 0), Quaternion.identity);
        hitBoxCalled = true;
      }
      // Worked example: the block fires at 4 and at 8, leaving stepTime at 12. If the second hit
      // lands at 9, step becomes 1 and step 1 runs at 12.
      stepTime += 4;
    }

    if ((mainTimer >= stepTime) && (step == 1)) {
      tutorialText.text = "These are Chargers";
      TutorialFader2.faderLockedType = 3;
      StartCoroutine(BarrierLerps(1));
      stepTime += 2;
      step++;
    }

    if ((mainTimer >= stepTime) && (step == 2)) {
      LineBarriers.alphaOn = true;
      stepTime += 2;
      step++;
    }

    if ((mainTimer >= stepTime) && (step == 3)) {
      tutorialText.text = "They charge up";
      LineBarriers.alphaOn = false;
      LineInactive.alphaOn = true;
      TutorialBarrier1.stateChange = 2;
      ScreenShake.shake = 0.1F;
      stepTime += 2;
      step++;
    }

    if ((mainTimer >= stepTime) && (step == 4)) {
      tutorialText.text = "Avoid red zones";
      if (!redZoneCalled) {
        TutorialFader2.faderLockedType = 3;
        LineInactive.alphaOn = false;
        LineRedZone.alphaOn = true;
        TutorialFlash1.flashIsCalled = true;
        TutorialBarrier1.stateChange = 3;
        ScreenShake.shake = 0.2F;
        redZoneCalled = true;
      }
      stepTime += 2;
      step++;
    }

    if ((mainTimer >= stepTime) && (step == 5)) {
      TutorialFader2.faderLockedType = 0;
      touchCheck = true;
      TutorialFlash1.alphaOn = true;
      // Speed 10 is scaled by multiplier, so TutorialBarrier1.speedMultiplier becomes 10 × 1.1 =
      // 11.
      Bar1Trig(true, 4, 10, 2);
      stepTime += 3;
      step++;
    }

    if ((mainTimer >= stepTime) && (step == 6)) {
      LineRedZone.alphaOn = false;
      // Unless something else set passType during the 3 s run, the run counts as passed.
      if (passType == 0) passType = 2;
      switch (passType) {
        case 1:
          if (!redHotNotified) tutorialText.text = "Red hot Charger = death";
          else tutorialText.text = "One more time..";
          TutorialBarrier1.movementIsOn = true;
          // Rewinds to step 4 with stepTime 3 s ahead, so steps 4, 5 and 6 replay the red-zone
          // run.
          step -= 2;
          stepTime += 3;
          redZoneCalled = false;
          redHotNotified = true;
          Bar1Trig(false, 1, 10, 1);
          TutorialBarrier1.stateChange = 1;
          passType = 0;
          TutorialFader2.faderPaused = false;
          break;
        case 2:
          tutorialText.text = "Awesome!";
          TutorialFader2.faderLockedType = 4;
          step++;
          stepTime++;
          break;
      }
    }

    if ((mainTimer >= stepTime) && (step == 7)) {
      passType = 0;
      if (!redHotNotified) {
        tutorialText.text = "Red hot Charger = death";
        LineRedHot.alphaOn = true;
        stepTime += 2;
        step++;
      }
      else {
        // This path adds nothing to stepTime, so the step 8 block runs in the same frame, right
        // after this one.
        Bar1Trig(false, 1, 10, 1);
        TutorialBarrier1.stateChange = 1;
        step++;
      }
    }


    if ((mainTimer >= stepTime) && (step == 8)) {
      LineRedHot.alphaOn = false;
      TutorialFader2.faderLockedType = 0;
      touchCheck = true;
      Bar1Trig(false, 1, 10, 1);
      TutorialBarrier1.stateChange = 1;
      tutorialText.text = "Avoid";
      StartCoroutine(Barrier2Seq());
      stepTime += 3;
      step++;
    }

    if ((mainTimer >= stepTime) && (step == 9)) {
      // Same pass test as step 6. A fail rewinds one step, so step 8 replays the avoid run a
      // second later.
      if (passType == 0) passType = 2;
      switch (passType) {
        case 1:
          tutorialText.text = "Again";
          TutorialFader2.faderPaused = false;
          passType = 0;
          TutorialBarrier4.movementIsOn = true;
          Bar4Trig(false, 5, 6, 1);
          TutorialFader2.faderLockedType = 4;
          step--;
          stepTime++;
          break;
        case 2:
          tutorialText.text = "Awesome!";
          TutorialFader2.faderLockedType = 1;
          step++;
          stepTime++;
          break;
      }
    }

    if ((mainTimer >= stepTime) && (step == 10)) {
      TutorialFader2.faderLockedType = 2;
      tutorialText.text = "Near-Miss to rack up points";
      stepTime += 3;
      step++;
    }

    if ((mainTimer >= stepTime) && (step == 11)) {
      tutorialText.text = string.Empty;
      TutorialBarrier4.stateChange = 1;
      Bar4Trig(false, 5, 6, 1);
      stepTime++;
      step++;
    }

    if ((mainTimer >= stepTime) && (step == 12)) {
      TutorialFader2.faderLockedType = 3;
      tutorialText.text = "Unlock all modes and score big points!";
      StartCoroutine(BarrierLerps(2));
      stepTime += 4;
      // Stops this object's track so the end hit sound plays on its own.
      audio.Stop();
      audio.PlayOneShot(endHitSound);
      step++;
    }

    if ((mainTimer >= stepTime) && (step == 13)) {
      tutorialText.text = "Good luck!";
      stepTime += 2;
      step++;
    }

    if ((mainTimer >= stepTime) && (step == 14)) Application.LoadLevel("fadeout");

    // TutorialFader2 clears touchActive whenever faderLockedType is nonzero. That is why steps 0,
    // 5 and 8, which unlock the fader, set touchCheck again and wait for a fresh press.
    if (touchCheck && Input.GetMouseButtonDown(0)) {
      TutorialFader2.touchActive = true;
      touchCheck = false;
    }

    // soundNumber lets each hit sound play once. It also makes the step++ below happen only
    // once, whatever step is current.
    if (soundNumber < 2) {
      if ((hitNumber == 1) && (soundNumber == 0)) {
        ScreenShake.shake = 0.1F;
        audio.PlayOneShot(donk1);
        soundNumber++;
      }
      if ((hitNumber == 2) && (soundNumber == 1)) {
        ScreenShake.shake = 0.2F;
        audio.PlayOneShot(donk2);
        tutorialText.text = "Awesome!";
        step++;
        soundNumber++;
      }
    }

    // The cast truncates each frame's gain, so with multiplier 1.1 score grows by 1 per frame: 5 +
    // 1.1 = 6.1 becomes 6.
    if (nearActive) score = (int)(score + multiplier);
  }

  /// <summary>
  /// Type 1 switches the four barriers to lerpType 1 one after another, 0.5 s apart, each followed
  /// 0.25 s later by a small shake, about 1.75 s in all. Type 2 switches all four at once with a
  /// stronger shake. Any other type does nothing.
  /// </summary>
  public virtual IEnumerator BarrierLerps(int type) {
    switch (type) {
      case 1:
        TutorialBarrier1.lerpType = 1;
        yield return new WaitForSeconds(0.25F);
        ScreenShake.shake = 0.1F;
        yield return new WaitForSeconds(0.25F);
        Barrier2.lerpType = 1;
        yield return new WaitForSeconds(0.25F);
        ScreenShake.shake = 0.1F;
        yield return new WaitForSeconds(0.25F);
        Barrier3.lerpType = 1;
        yield return new WaitForSeconds(0.25F);
        ScreenShake.shake = 0.1F;
        yield return new WaitForSeconds(0.25F);
        TutorialBarrier4.lerpType = 1;
        yield return new WaitForSeconds(0.25F);
        ScreenShake.shake = 0.1F;
        break;
      case 2:
        TutorialBarrier1.lerpType = 2;
        Barrier2.lerpType = 2;
        Barrier3.lerpType = 2;
        TutorialBarrier4.lerpType = 2;
        ScreenShake.shake = 0.3F;
        break;
    }
  }

  /// <summary>
  /// Sets TutorialBarrier4 to state 2. After 0.75 s it flashes TutorialFlash2, sets state 3 and
  /// starts the movement with delay on and speed 10 × multiplier.
  /// </summary>
  public virtual IEnumerator Barrier2Seq() {
    TutorialBarrier4.stateChange = 2;
    ScreenShake.shake = 0.1F;
    yield return new WaitForSeconds(0.75F);
    TutorialFlash2.flashIsCalled = true;
    TutorialBarrier4.stateChange = 3;
    Bar4Trig(true, 2, 10, 2);
    ScreenShake.shake = 0.2F;
  }

  /// <summary>
  /// Speed is scaled by multiplier before it is stored, so 10 becomes 11 while multiplier is 1.1.
  /// </summary>
  public virtual void Bar1Trig(bool delay, int position, float speed, int movement) {
    TutorialBarrier1.delayIsOn = delay;
    TutorialBarrier1.animPosition = position;
    TutorialBarrier1.speedMultiplier = speed * multiplier;
    TutorialBarrier1.movementType = movement;
  }

  /// <summary>
  /// Unlike Bar1Trig and Bar4Trig, Bar2Trig and Bar3Trig also set stateChange.
  /// </summary>
  public virtual void Bar2Trig(bool delay, int state, int position, float speed, int movement) {
    Barrier2.delayIsOn = delay;
    Barrier2.stateChange = state;
    Barrier2.animPosition = position;
    Barrier2.speedMultiplier = speed * multiplier;
    Barrier2.movementType = movement;
  }

  public virtual void Bar3Trig(bool delay, int state, int position, float speed, int movement) {
    Barrier3.delayIsOn = delay;
    Barrier3.stateChange = state;
    Barrier3.animPosition = position;
    Barrier3.speedMultiplier = speed * multiplier;
    Barrier3.movementType = movement;
  }

  public virtual void Bar4Trig(bool delay, int position, float speed, int movement) {
    TutorialBarrier4.delayIsOn = delay;
    TutorialBarrier4.animPosition = position;
    TutorialBarrier4.speedMultiplier = speed * multiplier;
    TutorialBarrier4.movementType = movement;
  }

  /// <summary>
  /// Fills the component fields from this same GameObject. GetComponent gives null for any type not
  /// attached there.
  /// </summary>
  public virtual void Main() {
    bar1 = (TutorialBarrier1) gameObject.GetComponent(typeof(TutorialBarrier1));
    bar2 = (Barrier2) gameObject.GetComponent(typeof(Barrier2));
    bar3 = (Barrier3) gameObject.GetComponent(typeof(Barrier3));
    bar4 = (TutorialBarrier4) gameObject.GetComponent(typeof(TutorialBarrier4));
    spectrumAnalyzer = (SpectrumAnalyzer) gameObject.GetComponent(typeof(SpectrumAnalyzer));
    spectrumBlockFadeOut = (SpectrumBlockFadeOut) gameObject.GetComponent(typeof(SpectrumBlockFadeOut));
    tutorialFlash1 = (TutorialFlash1) gameObject.GetComponent(typeof(TutorialFlash1));
    tutorialFlash2 = (TutorialFlash2) gameObject.GetComponent(typeof(TutorialFlash2));
    tutorialFader2 = (TutorialFader2) gameObject.GetComponent(typeof(TutorialFader2));
    lineInactive = (LineInactive) gameObject.GetComponent(typeof(LineInactive));
    lineRedZone = (LineRedZone) gameObject.GetComponent(typeof(LineRedZone));
    lineBarriers = (LineBarriers) gameObject.GetComponent(typeof(LineBarriers));
    lineFader = (LineFader) gameObject.GetComponent(typeof(LineFader));
    lineRedHot = (LineRedHot) gameObject.GetComponent(typeof(LineRedHot));
  }
}
