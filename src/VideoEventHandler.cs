/*
 * Runs one timed play session from a single MonoBehaviour. Start resets the shared static flags
 * and launches coroutines that unlock the clock and slide the four barriers in. Update then walks
 * a fixed schedule, firing one block every 4 seconds of mainTimer while diceStep matches that
 * block. A block may raise the multiplier, play a level-up effect, or call a dice method that
 * picks an AnimNTrig coroutine at random; those coroutines write static fields on the Barrier and
 * Flash types through the BarNTrig helpers, wait, and add points to score. GameOver is reached by
 * Escape, by the gameOverOn flag or by the schedule's end at 192 s; it stops the barriers and
 * hands control to the fader coroutines, and the 192 s ending also stores trophy flags in
 * PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class VideoEventHandler : MonoBehaviour
{
	//for referencing this in other scripts
	[System.NonSerialized] public static bool gameActive;
	/// <summary>
	/// These are static, so all instances and other scripts share one value; Start resets each of
	/// them, so values left from an earlier session are replaced once Start runs.
	/// </summary>
	[System.NonSerialized] public static bool gameOverOn;
	/// <summary>
	/// Starts at 1, becomes 2 at the 64 s level-up and 3 at the 124 s step; each near-miss commit
	/// in Update copies it into ScoreColor.colorSwitch.
	/// </summary>
	[System.NonSerialized] public static int globalMaterialNumber;
	[System.NonSerialized] public static bool nearActive;
	[System.NonSerialized] public static bool nearMoving;
	
	//things that need to be refenced in the inspector
	public GameObject levelUp1;
	/// <summary>
	/// Prefabs spawned at this object's position on level-ups: levelUp1 at 12, 32 and 52 s,
	/// levelUp2 at 64, 96 and 112 s, levelUp3 from 128 s on.
	/// </summary>
	public GameObject levelUp2;
	public GameObject levelUp3;
	
	/// <summary>
	/// Spawned at this object's position after every beat award; tempNearScoreText is spawned at
	/// nearScoreText's position on each near-miss commit.
	/// </summary>
	public GameObject tempScoreText;
	public GameObject tempNearScoreText;
	
	public GameObject rocket;
	
	public GameObject gameText;
	public GameObject overText;
	
	//unlocks
	public GameObject trophy1Unlock;
	/// <summary>
	/// Spawned when a trophy flag is first saved; spaceUnlock and planetUnlock follow trophies 1
	/// and 2 after a 4 s wait.
	/// </summary>
	public GameObject trophy2Unlock;
	public GameObject trophy3Unlock;
	public GameObject trophy4Unlock;
	
	public GameObject spaceUnlock;
	public GameObject planetUnlock;
	
	/// <summary>
	/// raceTrack is spawned at the 124 s step, awesome only by GameOver(2).
	/// </summary>
	public GameObject raceTrack;
	public GameObject awesome;
	
	//audio
	public AudioClip gameOverSound;
	public AudioClip levelUpSound;
	
	//things that can be found
	public Timer timer;
	/// <summary>
	/// Main can fill these references through GetComponent on this GameObject; the schedule and
	/// beat code below talks to these types through their static members rather than through these
	/// fields.
	/// </summary>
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
	public ScoreColor  scoreColor;
	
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
	public GOLeft  goLeft;
	public TimeAndScore timeAndScore;
	
	public Floor floor;
	public ArrowSpawner arrowSpawner;
	
	public RetryButtonCollider retryButtonCollider;
	public MenuButtonCollider menuButtonCollider;
	
	public Color black; 
	
	//TextMeshes
	public TextMesh scoreText;
	/// <summary>
	/// Update rewrites scoreText and multiText every frame; nearScoreText shows the bracketed
	/// running near-miss total and is emptied on commit; nextLabel is set only by NextLabelCount.
	/// </summary>
	public TextMesh multiText;
	public TextMesh nearScoreText;
	public TextMesh nextLabel;
	
	//timers
	float mainTimer;
	float timerDelta;
	int score;
	bool  intoBlack;
	/// <summary>
	/// Fixed factor in every beat award, base × multiplier × booster; a 10-point beat at multiplier
	/// 1.5 gives 10 × 1.5 × 2 = 30.
	/// </summary>
	float booster = 2;
	
	//temporal tracker for nearness score
	[System.NonSerialized] public static int tempScore;
	/// <summary>
	/// Near-miss points gathered since Start; Update adds to it while nearActive or nearMoving is
	/// true and adds its value to score when nearActive clears.
	/// </summary>
	[System.NonSerialized] public static int nearTempScore;
	/// <summary>
	/// True while no near-miss commit is pending; Update sets it false during a nearActive period
	/// and back to true after committing, so each such period commits once.
	/// </summary>
	bool tempScoreGen;
	[System.NonSerialized] public static bool scoreTextActive;
	/// <summary>
	/// Latches the 192 s ending, because that schedule block never advances diceStep and its
	/// condition stays true on every later frame.
	/// </summary>
	bool gameEnded;
	
	//disable back button while the game is over
	bool backButtonPressed;
	
	/// <summary>
	/// Resets shared statics and session fields before the first Update. timerLocked starts true,
	/// so mainTimer stays at 0 until timerDelay clears it; audioOn is cleared here and raised by
	/// that same coroutine, which makes Update start the music at the same moment the clock starts.
	/// </summary>
	public virtual void Start () 
	{
		gameActive = true;
		nearActive = false;
		nearMoving = false;
		score = 0;
		scoreText.text = "Score: " + 0;
		multiText.text = "x1.0";
		nearScoreText.text = string.Empty;
		gameOverOn = false;
		globalMaterialNumber = 1;
	
		diceStep = 0;
		multiplier = 1;
		rolledNumber = 0;
		mainTimer = 0;
		timerLocked = true;
		audioOn = false;
		
		diceStep = 0;

		doorLocked = false;
		gameActive = true;
		
		// Both coroutines run alongside Update; the barrier slide-in finishes at 3.75 s, while
		// mainTimer, starting 0.25 s late, reaches the first 4 s step only about 4.25 s after
		// Start.
		StartCoroutine(timerDelay());
		StartCoroutine(BarrierInitialLerps());
		
		
		// Static modes read by Fader and SpectrumBlockFadeOut; the door block at 63 s, the 124 s
		// step and GameOver change SpectrumBlockFadeOut.colorLerpType again later.
		Fader.gameMode = 1;
		SpectrumBlockFadeOut.colorLerpType = 2;
		
		nearTempScore = 0;
		tempScoreGen  = true;
		scoreTextActive = false;
		gameEnded = false;
		
		backButtonPressed = false;
	}
	
	/// <summary>
	/// After 0.25 s it unlocks the clock and raises audioOn; Update then plays the AudioSource and
	/// clears audioOn on its next frame.
	/// </summary>
	public virtual IEnumerator timerDelay ()
	{
		yield return new WaitForSeconds(.25f);
		timerLocked = false;
		audioOn = true;
	}
	
	/// <summary>
	/// The goal is spawned immediately; Barrier1 to Barrier4 get lerpType 1 at 2.0, 2.5, 3.0 and
	/// 3.5 s, each followed 0.25 s later by a 0.1 screen shake.
	/// </summary>
	public virtual IEnumerator BarrierInitialLerps ()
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
	
	public int step;		//for dice steps
	public int subStep;	//for when there are multiple possibilites for a number that's rolled (simulates charaisy)
	
	/// <summary>
	/// Each frame runs, in order: the Escape check, the clock, the one-shot music start, the timed
	/// schedule, near-miss scoring, the text refresh, PlayerPrefs saving and the external game-over
	/// request.
	/// </summary>
	public virtual void Update () 
	{
		// backButtonPressed stops a repeated Escape from calling GameOver again; the 192 s ending
		// and the gameOverOn path set it too.
		if(Input.GetKeyDown(KeyCode.Escape) && backButtonPressed == false)
		{
			GameOver(1);
			backButtonPressed = true;
		}

		if(timerLocked == false)
		{
			mainTimer = mainTimer + Time.deltaTime;
			// Truncates to hundredths: 12.3456 × 100 = 1234.56, floored to 1234, gives 12.34.
			timerDelta = Mathf.Floor(mainTimer * 100) / 100;
		}
		
		// audioOn acts as a one-frame trigger: it is cleared right after Play, so the music starts
		// once per session and NearText is told audio is on.
		if(audioOn == true)
		{
			NearText.audioOn = true;
			audio.Play();
			audioOn = false;
		}
		
		
		//SIMULATED CHARAISY MAPPING

		//FIRST SYSTEM

		if((mainTimer >= 4) && (diceStep == 0))
		{
			// Each schedule block pairs a time threshold with one diceStep value and increments
			// diceStep when it fires, so blocks run once and in order even when a frame is long.
			// This first block sets all four barrier materials to 1 and shows the score text.
			Barrier1.materialNumber = 1;
			Barrier2.materialNumber = 1;
			Barrier3.materialNumber = 1;
			Barrier4.materialNumber = 1;
			
			scoreTextActive = true;
			BlackAlpha.alphaType = 1;
			
			// firstDice leaves rolledNumber at 1 or 2 and secondDice, 4 s later, plays the
			// single-barrier beat for the other side, so each outer barrier moves once in the
			// opening pair of steps.
			firstDice();
			diceStep++;
		}
		
		if((mainTimer >= 8) && (diceStep == 1))
		{
			secondDice();
			diceStep++;
		}
		
		// Level-up pattern: shake, level-up prefab and sound, MultiColor highlight, and a
		// multiplier rise of 0.1; it recurs at 32, 52, 64, 96, 112, 128, 144, 160 and 176 s,
		// ending at 2.0.
		if((mainTimer >= 12) && (diceStep == 2))
		{
			ScreenShake.shake = 0.2f;
			Instantiate(levelUp1, transform.position, Quaternion.identity);
			audio.PlayOneShot(levelUpSound);
			MultiColor.colorSwitch = 1;
			MultiColor.colorHold = true;
			MultiColor.scaleUp = true;
			ConsoleScreen.lerpType = 2;

			// multiplier scales beat awards, near-miss points and every BarNTrig speed; a beat
			// already running reads it when it scores, not when it started.
			multiplier = 1.1f;
			
			levelOneDice();
			diceStep++;
		}
		
		
		if((mainTimer >= 16) && (diceStep == 3))
		{
			levelOneDice();
			diceStep++;
		}
		
		if((mainTimer >= 20) && (diceStep == 4))
		{
			// The 20 s step plays the four-barrier Anim4Trig(1) directly instead of rolling.
			StartCoroutine(Anim4Trig(1));
			diceStep++;
		}
		
		if((mainTimer >= 24) && (diceStep == 5))
		{
			// Set once at 24 s and not reset by Start or GameOver in this class.
			SpectrumAnalyzer.edgesUnlocked = true;
			levelOneDice();
			
			diceStep++;
		}
		
		if((mainTimer >= 28) && (diceStep == 6))
		{
			levelOneDice();
			diceStep++;
		}

		if((mainTimer >= 32) && (diceStep == 7))
		{
			// Inner doors get their first move at the 32 s level-up, before all four doors open at
			// 63 s.
			InnerLeftDoor.firstMove  = true;
			InnerRightDoor.firstMove = true;
			
			ScreenShake.shake = 0.2f;
			Instantiate(levelUp1, transform.position, Quaternion.identity);
			audio.PlayOneShot(levelUpSound);
			MultiColor.colorSwitch = 1;
			MultiColor.colorHold = true;
			MultiColor.scaleUp = true;
			
			multiplier = 1.2f;
			StartCoroutine(Anim2Trig(3));
			diceStep++;
		}
		
		if((mainTimer >= 36) && (diceStep == 8))
		{
			levelTwoDice(1);
			diceStep++;
		}
		
		if((mainTimer >= 40) && (diceStep == 9))
		{
			levelTwoDice(1);
			diceStep++;
		}
		
		if((mainTimer >= 44) && (diceStep == 10))
		{
			levelTwoDice(1);
			diceStep++;
		}
		
		if((mainTimer >= 48) && (diceStep == 11))
		{
			StartCoroutine(Anim2Trig(4));
			diceStep++;
		}
		
		if((mainTimer >= 52) && (diceStep == 12))
		{
			// Barrier yieldTime shrinks across the session: 0.4 here at 52 s, 0.35 at 64 s and
			// 0.25 at 128 s.
			Barrier1.yieldTime = 0.4f;
			Barrier2.yieldTime = 0.4f;
			Barrier3.yieldTime = 0.4f;
			Barrier4.yieldTime = 0.4f;

			ScreenShake.shake = 0.2f;
			Instantiate(levelUp1, transform.position, Quaternion.identity);
			audio.PlayOneShot(levelUpSound);
			MultiColor.colorSwitch = 1;
			MultiColor.colorHold = true;
			MultiColor.scaleUp = true;
			
			multiplier = 1.3f;
			StartCoroutine(Anim4Trig(2));
			diceStep++;
		}
		
		if((mainTimer >= 56) && (diceStep == 13))
		{
			levelTwoDice(2);
			diceStep++;
		}
		
		if((mainTimer >= 60) && (diceStep == 14))
		{
			levelTwoDice(2);
			diceStep++;
		}
		
		//DOOR OPEN DURING LEVEL THREE
		
		if(((mainTimer >= 63) && (doorLocked == false)))
		{
			// This block is gated by doorLocked instead of diceStep, so it fires once, on the
			// first frame at or after 63 s, however far the dice steps have advanced. It switches
			// many colour and alpha modes together and opens all four doors through doorOpen.
			Fader.colorLerpType 	  	    = 1;
			EdgeLeft.colorLerpType 	  	    = 1;
			EdgeRight.colorLerpType         = 1;
			doorOpen();
			doorLocked 					    = true;
			BarTens.alphaIsTriggered        = true;
			BarUnits.alphaIsTriggered       = true;
			BarCounts.alphaIsTriggered      = true;
			BarColon.alphaIsTriggered       = true;
			SpectrumBlockFadeOut.colorLerpType = 1;
			ScoreColor.colorLerpType        = 2;
			MultiColor.colorLerpType        = 2;
			ConsoleScreen.lerpType          = 1;
			Translucent.alphaLerpType       = 1;
			FaderSprite.colorLerpType		= 2;
		}
		
		if((mainTimer >= 64f) && (diceStep == 15))
		{
			ScreenShake.shake = 0.2f;
			Instantiate(levelUp2, transform.position, Quaternion.identity);
			audio.PlayOneShot(levelUpSound);
			MultiColor.colorSwitch = 2;
			MultiColor.colorHold = true;
			MultiColor.scaleUp = true;
			
			// The global material and each barrier's material switch to 2 together, so near-miss
			// commits after this tint the score with colour 2.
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
			// Reaching 64 s earns the first trophy; Trophy1Check does nothing when its PlayerPrefs
			// flag is already 1.
			StartCoroutine(Trophy1Check());
			diceStep++;
		}
		
		if((mainTimer >= 68) && (diceStep == 16))
		{
			levelThreeDice(2);
			diceStep++;
		}
		
		if((mainTimer >= 72) && (diceStep == 17))
		{
			// The rocket prefab appears with the 72 s step; if an Anim3Trig(4) rolled at 68 s has
			// advanced diceStep, this block does not run.
			Instantiate(rocket, transform.position, Quaternion.identity);
			levelThreeDice(2);
			diceStep++;
		}
		
		if((mainTimer >= 76) && (diceStep == 18))
		{
			levelThreeDice(1);
			diceStep++;
		}
		
		if((mainTimer >= 80) && (diceStep == 19))
		{
			StartCoroutine(Anim3Trig(2));
			diceStep++;
		}
		
		if((mainTimer >= 84) && (diceStep == 20))
		{
			levelThreeDice(2);
			diceStep++;
		}
		
		if((mainTimer >= 88) && (diceStep == 21))
		{
			levelThreeDice(2);
			diceStep++;
		}
		
		if((mainTimer >= 92) && (diceStep == 22))
		{
			levelThreeDice(1);
			diceStep++;
		}
		
		if((mainTimer >= 96) && (diceStep == 23))
		{
			ScreenShake.shake = 0.2f;
			Instantiate(levelUp2, transform.position, Quaternion.identity);
			audio.PlayOneShot(levelUpSound);
			MultiColor.colorSwitch = 2;
			MultiColor.colorHold = true;
			MultiColor.scaleUp = true;
			
			multiplier = 1.5f;
			StartCoroutine(Anim1Trig(3));
			BackDrop.colorType = 1;
			diceStep++;
		}
		
		if((mainTimer >= 100) && (diceStep == 24))
		{
			StartCoroutine(Anim1Trig(4));
			diceStep++;
		}
		
		if((mainTimer >= 104) && (diceStep == 25))
		{
			levelFourDice(2);
			diceStep++;
		}
		
		if((mainTimer >= 108) && (diceStep == 26))
		{
			levelFourDice(1);
			diceStep++;
		}
		
		if((mainTimer >= 112) && (diceStep == 27))
		{
			ScreenShake.shake = 0.2f;
			Instantiate(levelUp2, transform.position, Quaternion.identity);
			audio.PlayOneShot(levelUpSound);
			MultiColor.colorSwitch = 2;
			MultiColor.colorHold = true;
			MultiColor.scaleUp = true;
			
			multiplier = 1.6f;
			StartCoroutine(Anim2Trig(5));
			diceStep++;
		}
		
		if((mainTimer >= 116) && (diceStep == 28))
		{
			StartCoroutine(Anim2Trig(6));
			diceStep++;
		}
		
		if((mainTimer >= 120) && (diceStep == 29))
		{
			levelFourDice(2);
			diceStep++;
		}
		
		if((mainTimer >= 124) && (diceStep == 30))
		{
			// colorSwitch 3 and material 3 arrive here at 124 s, but the 128 s level-up sets
			// colorSwitch back to 2.
			MultiColor.colorSwitch = 3;
			SpectrumBlockFadeOut.colorLerpType = 3;
			
			
			levelFourDice(1);
			
			Instantiate(raceTrack, transform.position, Quaternion.identity);
			
			BackDrop.colorType = 2;
			
			// Reaching 124 s earns the second trophy, again only when its flag is unset.
			StartCoroutine(Trophy2Check());
			
			globalMaterialNumber = 3;
			diceStep++;
		}
		
		if((mainTimer >= 128) && (diceStep == 31))
		{
			Barrier1.yieldTime = 0.25f;
			Barrier2.yieldTime = 0.25f;
			Barrier3.yieldTime = 0.25f;
			Barrier4.yieldTime = 0.25f;
			
			ScreenShake.shake = 0.2f;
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
			
			// This level-up also rolls a beat in the same frame, unlike the earlier level-ups,
			// which start a fixed animation or none.
			levelFiveDice(4);
			
			
			diceStep++;
		}
		
		if((mainTimer >= 132) && (diceStep == 32))
		{
			levelFiveDice(4);
			diceStep++;
		}
		
		if((mainTimer >= 136) && (diceStep == 33))
		{
			levelFiveDice(4);
			diceStep++;
		}
		
		if((mainTimer >= 140) && (diceStep == 34))
		{
			levelFiveDice(3);
			// Turns the cloud spawner off from 140 s on; nothing in this class turns it back on.
			CloudSpawner.spawnerOn = false; 
			diceStep++;
		}
		
		if((mainTimer >= 144) && (diceStep == 35))
		{
			ScreenShake.shake = 0.2f;
			Instantiate(levelUp3, transform.position, Quaternion.identity);
			audio.PlayOneShot(levelUpSound);
			MultiColor.colorSwitch = 2;
			MultiColor.colorHold = true;
			MultiColor.scaleUp = true;
			
			multiplier = 1.8f;
			StartCoroutine(Anim4Trig(2));
			diceStep++;
		}
		
		if((mainTimer >= 148) && (diceStep == 36))
		{
			levelFiveDice(6);
			diceStep++;
		}
		
		if((mainTimer >= 152) && (diceStep == 37))
		{
			levelFiveDice(6);
			diceStep++;
		}
		
		if((mainTimer >= 156) && (diceStep == 38))
		{
			levelFiveDice(5);
			diceStep++;
		}
		
		if((mainTimer >= 160) && (diceStep == 39))
		{
			ScreenShake.shake = 0.2f;
			Instantiate(levelUp3, transform.position, Quaternion.identity);
			audio.PlayOneShot(levelUpSound);
			MultiColor.colorSwitch = 2;
			MultiColor.colorHold = true;
			MultiColor.scaleUp = true;
			
			multiplier = 1.9f;
			StartCoroutine(Anim4Trig(2));
			diceStep++;
		}
		
		if((mainTimer >= 164) && (diceStep == 40))
		{
			levelFiveDice(6);
			diceStep++;
		}
		
		if((mainTimer >= 168) && (diceStep == 41))
		{
			levelFiveDice(6);
			diceStep++;
		}
		
		if((mainTimer >= 172) && (diceStep == 42))
		{
			levelFiveDice(6);
			diceStep++;
		}
		
		if((mainTimer >= 176) && (diceStep == 43))
		{
			ScreenShake.shake = 0.2f;
			Instantiate(levelUp3, transform.position, Quaternion.identity);
			audio.PlayOneShot(levelUpSound);
			MultiColor.colorSwitch = 2;
			MultiColor.colorHold = true;
			MultiColor.scaleUp = true;
			
			multiplier = 2;
			levelFiveDice(6);
			diceStep++;
		}
		
		if((mainTimer >= 180) && (diceStep == 44))
		{
			levelFiveDice(6);
			diceStep++;
		}
		
		if((mainTimer >= 184) && (diceStep == 45))
		{
			levelFiveDice(6);
			diceStep++;
		}
		
		if((mainTimer >= 188) && (diceStep == 46))
		{
			levelFiveDice(5);
			diceStep++;
		}
		
		// TrophyEndCheck starts before GameOver(2); StartCoroutine runs it synchronously up to its
		// first yield, so a trophy it saves without waiting is already counted by the
		// NextLabelCount call inside GameOver.
		if((mainTimer >= 192) && (diceStep == 47))
		{
			if(gameEnded == false)
			{
				StartCoroutine(TrophyEndCheck());
				GameOver(2);
				backButtonPressed = true;
				gameEnded = true;
			}
		}
		
		
		
		//near text additional points
		
		if(nearActive == true)
		{
			// Gain depends on frame time: at deltaTime 0.02 and multiplier 1.5, 0.02 × 100 × 1.5 =
			// 3 points per frame; the int cast drops fractions on every frame. Setting
			// tempScoreGen false arms the commit below.
			nearTempScore = nearTempScore + (int)(Time.deltaTime * 100 * multiplier);
			nearScoreText.text = "[" + nearTempScore + "]";
			tempScoreGen = false;
		}
		
		if(nearMoving == true)
		{
			// nearMoving adds at the same rate but does not arm the commit; when both flags are
			// true the per-frame gain doubles.
			nearTempScore = nearTempScore + (int)(Time.deltaTime * 100 * multiplier);
			nearScoreText.text = "[" + nearTempScore + "]";
		}
		
		// Fires on the first frame nearActive is false after an active period: empties the bracket
		// display, spawns tempNearScoreText there, adds nearTempScore to score, shakes and
		// re-arms.
		if((nearActive == false) && (tempScoreGen == false))
		{
			ScoreColor.colorSwitch = globalMaterialNumber;
			nearScoreText.text = string.Empty;
			Instantiate(tempNearScoreText, nearScoreText.transform.position, Quaternion.identity);
			ScoreColor.scaleUp = true;
			score = score + nearTempScore;
			ScreenShake.shake = 0.15f;
			tempScoreGen = true;
		}
		
		
		//score and multiplier display
		multiText.text = "Speed: x" + multiplier;
		scoreText.text = score + " points";
		
		//persistence for score
		PlayerPrefs.SetInt("Score",score);
		
		// gameOverOn is a static request flag; it is cleared after one GameOver(1) call, so each
		// request is handled once.
		if(gameOverOn == true)
		{
			GameOver(1);
			backButtonPressed = true;
			gameOverOn = false;
		}
	}
	
	
	//for dice systems
	public int rolledNumber;
	public int rolledSubNumber;
	public int rolledSubSubNumber;
	public float multiplier;
	/// <summary>
	/// Index of the next schedule block; Update advances it by one per block, and Anim3Trig type 4
	/// advances it once more.
	/// </summary>
	public int diceStep;
	public bool doorLocked;
	public bool timerLocked;
	public bool audioOn;
	
	/// <summary>
	/// Random.Range with a float bound is the float overload, so the value lies in [1, 2.9999] and
	/// floors to 1 or 2; 2.4 floors to 2 and plays the Barrier4 beat. The other dice methods use
	/// the same form with bound n.9999 to get integers 1 to n.
	/// </summary>
	public virtual void firstDice ()
	{
		//roll dice
		rolledNumber = (int)Mathf.Floor(Random.Range(1,2.9999f));
		
		switch(rolledNumber)
		{
			case 1: StartCoroutine(Anim1Trig(1)); break;
			case 2: StartCoroutine(Anim1Trig(2)); break;
				
		}
	}
	
	/// <summary>
	/// Does not roll; it switches on the rolledNumber left by firstDice and plays the opposite
	/// beat.
	/// </summary>
	public virtual void secondDice ()
	{
		switch(rolledNumber)
		{
			case 1: StartCoroutine(Anim1Trig(2)); break;
			case 2: StartCoroutine(Anim1Trig(1)); break;
		}
	}
	
	/// <summary>
	/// Rolls 1 to 5, each with about equal odds: Anim2Trig 1 and 2 each take two outcomes and
	/// Anim3Trig(1) one.
	/// </summary>
	public virtual void levelOneDice ()
	{
		rolledNumber = (int)Mathf.Floor(Random.Range(1,5.9999f));
		
		switch(rolledNumber)
		{
			case 1: StartCoroutine(Anim2Trig(1)); break;
			case 2: StartCoroutine(Anim2Trig(2)); break;
			case 3: StartCoroutine(Anim2Trig(1)); break;
			case 4: StartCoroutine(Anim2Trig(2)); break;
			case 5: StartCoroutine(Anim3Trig(1)); break;
		}
	}
	
	/// <summary>
	/// type selects the table: type 1 rolls 1 to 9 and type 2 rolls 1 to 8; any other type does
	/// nothing. Repeated outcomes weight the table, e.g. in type 1 Anim2Trig 1, 2 and 3 each take
	/// two of nine outcomes.
	/// </summary>
	public virtual void levelTwoDice(int type)
	{
		if(type == 1)
		{
			rolledNumber = (int)Mathf.Floor(Random.Range(1,9.9999f));
			
			switch(rolledNumber)
			{
				case 1: StartCoroutine(Anim2Trig(1)); break;
				case 2: StartCoroutine(Anim2Trig(1)); break;
				case 3: StartCoroutine(Anim2Trig(2)); break;
				case 4: StartCoroutine(Anim2Trig(2)); break;
				case 5: StartCoroutine(Anim2Trig(3)); break;
				case 6: StartCoroutine(Anim2Trig(3)); break;
				case 7: StartCoroutine(Anim3Trig(1)); break;
				case 8: StartCoroutine(Anim3Trig(2)); break;
				case 9: StartCoroutine(Anim3Trig(2)); break;
			}
		}
		
		if (type == 2)
		{
			rolledNumber = (int)Mathf.Floor(Random.Range(1,8.9999f));
			
			switch(rolledNumber)
			{
				case 1: StartCoroutine(Anim2Trig(1)); break;
				case 2: StartCoroutine(Anim2Trig(1)); break;
				case 3: StartCoroutine(Anim2Trig(2)); break;
				case 4: StartCoroutine(Anim2Trig(2)); break;
				case 5: StartCoroutine(Anim2Trig(3)); break;
				case 6: StartCoroutine(Anim2Trig(4)); break;
				case 7: StartCoroutine(Anim3Trig(2)); break;
				case 8: StartCoroutine(Anim3Trig(3)); break;
			}
		}
	}

	/// <summary>
	/// Type 2 rolls 1 to 11 and reaches Anim3Trig(4) on 6 and 11; that sequence advances diceStep
	/// itself, so the schedule's next 4-second block is skipped.
	/// </summary>
	public virtual void levelThreeDice(int type)
	{
		if(type == 1)
		{
			rolledNumber = (int)Mathf.Floor(Random.Range(1,9.9999f));
			
			switch(rolledNumber)
			{
				case 1: StartCoroutine(Anim2Trig(1)); break;
				case 2: StartCoroutine(Anim2Trig(2)); break;
				case 3: StartCoroutine(Anim2Trig(3)); break;
				case 4: StartCoroutine(Anim3Trig(1)); break;
				case 5: StartCoroutine(Anim3Trig(2)); break;
				case 6: StartCoroutine(Anim2Trig(1)); break;
				case 7: StartCoroutine(Anim2Trig(2)); break;
				case 8: StartCoroutine(Anim2Trig(4)); break;
				case 9: StartCoroutine(Anim3Trig(3)); break;
			}
		}
		
		if(type == 2)
		{
			rolledNumber = (int)Mathf.Floor(Random.Range(1,11.9999f));
			
			switch(rolledNumber)
			{
				case 1: StartCoroutine(Anim2Trig(1)); break;
				case 2: StartCoroutine(Anim2Trig(2)); break;
				case 3: StartCoroutine(Anim2Trig(3)); break;
				case 4: StartCoroutine(Anim3Trig(1)); break;
				case 5: StartCoroutine(Anim3Trig(2)); break;
				case 6: StartCoroutine(Anim3Trig(4)); break;
				case 7: StartCoroutine(Anim2Trig(1)); break;
				case 8: StartCoroutine(Anim2Trig(2)); break;
				case 9: StartCoroutine(Anim2Trig(4)); break;
				case 10: StartCoroutine(Anim3Trig(3)); break;
				case 11: StartCoroutine(Anim3Trig(4)); break;
			}
		}
	}
	
	/// <summary>
	/// Type 1 rolls 1 to 7 and type 2 rolls 1 to 6; the last outcome of each plays the four-barrier
	/// Anim4Trig(2).
	/// </summary>
	public virtual void levelFourDice(int type)
	{
		if(type == 1)
		{
			rolledNumber = (int)Mathf.Floor(Random.Range(1,7.9999f));
			
			switch(rolledNumber)
			{
				case 1: StartCoroutine(Anim2Trig(1)); break;
				case 2: StartCoroutine(Anim2Trig(2)); break;
				case 3: StartCoroutine(Anim2Trig(3)); break;
				case 4: StartCoroutine(Anim2Trig(4)); break;
				case 5: StartCoroutine(Anim3Trig(2)); break;
				case 6: StartCoroutine(Anim3Trig(3)); break;
				case 7: StartCoroutine(Anim4Trig(2)); break;
			}
		}
		
		if(type == 2)
		{
			rolledNumber = (int)Mathf.Floor(Random.Range(1,6.9999f));
			
			switch(rolledNumber)
			{
				case 1: StartCoroutine(Anim2Trig(1)); break;
				case 2: StartCoroutine(Anim2Trig(2)); break;
				case 3: StartCoroutine(Anim2Trig(3)); break;
				case 4: StartCoroutine(Anim3Trig(2)); break;
				case 5: StartCoroutine(Anim3Trig(3)); break;
				case 6: StartCoroutine(Anim4Trig(2)); break;
			}
		}
	}
	
	/// <summary>
	/// Six tables selected by type. Type 2 does not roll; it switches on whatever rolledNumber the
	/// last roll or sub-roll left, and only 1 or 2 start anything. Types 3, 4 and 6 can reach
	/// Anim3Trig(4), which skips the next schedule block.
	/// </summary>
	public virtual void levelFiveDice(int type)
	{
		if(type == 1)
		{
			rolledNumber = (int)Mathf.Floor(Random.Range(1,2.9999f));
			
			switch(rolledNumber)
			{
				case 1: StartCoroutine(Anim1Trig(3)); break;
				case 2: StartCoroutine(Anim1Trig(4)); break;
			}
		}
		
		if(type == 2)
		{
			
			switch(rolledNumber)
			{
				case 2: StartCoroutine(Anim2Trig(5)); break;
				case 1: StartCoroutine(Anim2Trig(6)); break;
			}
		}
		
		if(type == 3)
		{
			rolledNumber = (int)Mathf.Floor(Random.Range(1,7.9999f));
			
			switch(rolledNumber)
			{
				case 1: StartCoroutine(Anim1Trig(3)); break;
				case 2: StartCoroutine(Anim1Trig(4)); break;
				case 3: StartCoroutine(Anim2Trig(5)); break;
				case 4: StartCoroutine(Anim2Trig(6)); break;
				case 5: StartCoroutine(Anim3Trig(2)); break;
				case 6: StartCoroutine(Anim3Trig(3)); break;
				case 7: StartCoroutine(Anim3Trig(4)); break;
			}
		}
		
		if(type == 4)
		{
			rolledNumber = (int)Mathf.Floor(Random.Range(1,9.9999f));
			
			switch(rolledNumber)
			{
				case 1: StartCoroutine(Anim1Trig(3)); break;
				case 2: StartCoroutine(Anim1Trig(4)); break;
				case 3: StartCoroutine(Anim2Trig(3)); break;
				case 4: StartCoroutine(Anim2Trig(4)); break;
				case 5: StartCoroutine(Anim2Trig(5)); break;
				case 6: StartCoroutine(Anim2Trig(6)); break;
				case 7: StartCoroutine(Anim3Trig(2)); break;
				case 8: StartCoroutine(Anim3Trig(3)); break;
				case 9: StartCoroutine(Anim3Trig(4)); break;
			}
		}
		
		if(type == 5)
		{
			rolledNumber = (int)Mathf.Floor(Random.Range(1,6.9999f));
			
			switch(rolledNumber)
			{
				case 1: StartCoroutine(Anim2Trig(3)); break;
				case 2: StartCoroutine(Anim2Trig(4)); break;
				case 3: StartCoroutine(Anim2Trig(5)); break;
				case 4: StartCoroutine(Anim2Trig(6)); break;
				case 5: StartCoroutine(Anim3Trig(2)); break;
				case 6: StartCoroutine(Anim3Trig(3)); break;
			}
		}
		
		if(type == 6)
		{
			rolledNumber = (int)Mathf.Floor(Random.Range(1,7.9999f));
			
			switch(rolledNumber)
			{
				case 1: StartCoroutine(Anim2Trig(3)); break;
				case 2: StartCoroutine(Anim2Trig(4)); break;
				case 3: StartCoroutine(Anim2Trig(5)); break;
				case 4: StartCoroutine(Anim2Trig(6)); break;
				case 5: StartCoroutine(Anim3Trig(2)); break;
				case 6: StartCoroutine(Anim3Trig(3)); break;
				case 7: StartCoroutine(Anim3Trig(4)); break;
			}
		}
		
	}
	
	//based on current mode of charaisy, there are certain animations that can be played

	//level one: single moving beats
	

	//level two: diagonal movements are added
	
	
	
	//level three: synchronized beats now occur
	
	
	
	//level four: fast moving beats with partial charge needed
	
	
	
	//level five: everything can happen, different configurations, etc.
	
	
	public virtual IEnumerator Anim1Trig(int type)
	{
		// Single-barrier beats: types 1 and 3 move Barrier1, types 2 and 4 move Barrier4. Each
		// branch checks gameActive only when it starts, so a running sequence keeps going through
		// its waits and still adds its points after GameOver. Type 1 timeline: stateChange 2 now,
		// flash and move at 0.75 s, return at 3.0 s, then the award.
		if((type == 1) && gameActive)
		{
			Barrier1.stateChange = 2;
				
				yield return new WaitForSeconds(.75f);
				
				Flash4.flashIsCalled = true;
				
				Bar1Trig(true, 3, 4, 10, 2);
				
				yield return new WaitForSeconds(2.25f);
				
				Bar1Trig(false, 1, 1, 6, 1);
				
				
				// At multiplier 1.5 this is 10 × 1.5 × 2 = 30; the int cast truncates any
				// fraction.
				tempScore = (int)(10 * multiplier * booster);
				score = score + tempScore;
				Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
				// Forces a full garbage collection at the end of the beat; every scoring branch
				// below ends the same way.
				System.GC.Collect();
		}
		
		if((type == 2) && gameActive)
		{
			Barrier4.stateChange = 2;
				
				yield return new WaitForSeconds(.75f);
				
				Flash5.flashIsCalled = true;
				
				Bar4Trig(true, 3, 2, 10, 2);
				
				yield return new WaitForSeconds(2.25f);
				
				Bar4Trig(false, 1, 5, 6, 1);
				
				
				tempScore = (int)(10 * multiplier * booster);
				score = score + tempScore;
				Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
				System.GC.Collect();
		}
		
		// Types 3 and 4 flash three lights, switch the moving barrier to stateChange 4 half a
		// second into the move, return at 2.75 s and pay 50 base points instead of 10.
		if((type == 3) && gameActive)
		{
			Barrier1.stateChange = 2;
				
				yield return new WaitForSeconds(.75f);
				
				Flash1.flashIsCalled = true;
				Flash2.flashIsCalled = true;
				Flash3.flashIsCalled = true;
				
				Bar1Trig(true, 3, 5, 10, 2);
				
				yield return new WaitForSeconds(.5f);
				
				Barrier1.stateChange = 4;
				
				yield return new WaitForSeconds(1.5f);
				
				Bar1Trig(false, 1, 1, 6, 1);
				
				tempScore = (int)(50 * multiplier * booster);
				score = score + tempScore;
				Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
				System.GC.Collect();
		}
		
		if((type == 4) && gameActive)
		{
			Barrier4.stateChange = 2;
			
			yield return new WaitForSeconds(.75f);
			
			Flash1.flashIsCalled = true;
			Flash2.flashIsCalled = true;
			Flash3.flashIsCalled = true;
			
			Bar4Trig(true, 3, 1, 10, 2);
			
			yield return new WaitForSeconds(.5f);
			
			Barrier4.stateChange = 4;
			
			yield return new WaitForSeconds(1.5f);
			
			Bar4Trig(false, 1, 5, 6, 1);
			
			tempScore = (int)(50 * multiplier * booster);
			score = score + tempScore;
			Instantiate(tempScoreText, transform.position, Quaternion.identity);
				
			System.GC.Collect();
		}
	}
	
	public virtual IEnumerator Anim2Trig(int type) 
	{
		// Diagonal beats on Barrier1 and Barrier4: the second barrier is primed after a short gap,
		// then one moves through BarNTrig while the other holds state 3 until both return at 3.0
		// s. Type 1 leads with Barrier1 and type 2 with Barrier4 using 0.375 s gaps; both pay 20
		// base points.
		if((type == 1) && gameActive)
		{
			Barrier1.stateChange = 2;
			
				yield return new WaitForSeconds(.25f);
				
				Barrier4.stateChange = 2;
				
				yield return new WaitForSeconds(.5f);
				
				Flash4.flashIsCalled = true;
				
				Bar1Trig(true, 3, 4, 10, 2);
				
				Barrier4.stateChange = 3;
				
				yield return new WaitForSeconds(2.25f);
				
				Bar1Trig(false, 1, 1, 6, 1);
				
				Barrier4.stateChange = 1;
				
				tempScore = (int)(20 * multiplier * booster);
				score = score + tempScore;
				Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
				System.GC.Collect();
		}
		
		if((type == 2) && gameActive)
		{
			Barrier1.stateChange = 2;
				
				yield return new WaitForSeconds(.375f);
				
				Barrier4.stateChange = 2;
				
				yield return new WaitForSeconds(.375f);
				
				Flash5.flashIsCalled = true;
				
				Barrier1.stateChange = 3;
				
				Bar4Trig(true, 3, 2, 10, 2);
				
				yield return new WaitForSeconds(2.25f);
				
				Barrier1.stateChange = 1;
				
				Bar4Trig(false, 1, 5, 6, 1);
				
				tempScore = (int)(20 * multiplier * booster);
				score = score + tempScore;
				Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
				System.GC.Collect();
		}
		
		
		

		// Rerolls the shared rolledNumber to choose which barrier moves first, then adds a
		// staggered second move of both barriers: 20 base points at 2.25 s and 30 more at 3.75 s.
		if((type == 3) && gameActive)
		{
			Barrier1.stateChange = 2;
			
				yield return new WaitForSeconds(.25f);
				
				Barrier4.stateChange = 2;
				
				rolledNumber = (int)Mathf.Floor(Random.Range(1,2.9999f));
				
				yield return new WaitForSeconds(.5f);
				
				// gameActive is tested again after the 0.5 s wait, so a game over during that wait
				// skips both sub-branches and no points are paid.
				if((rolledNumber == 1) && gameActive)
				{
					Flash4.flashIsCalled = true;
					
					Bar1Trig(true, 3, 4, 10, 2);
					
					Barrier4.stateChange = 3;
					
					yield return new WaitForSeconds(1.5f);
					
					tempScore = (int)(20 * multiplier * booster);
					score = score + tempScore;
					Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
					Flash1.flashIsCalled = true;
					Flash3.flashIsCalled = true;
					
					Bar1Trig(true, 3, 3, 10, 2);
					
					yield return new WaitForSeconds(.5f);
					
					Bar4Trig(true, 3, 3, 10, 2);
					
					yield return new WaitForSeconds(1);
					
					Bar1Trig(false, 1, 1, 6, 1);
					
					Bar4Trig(false, 1, 5, 6, 1);
					
					tempScore = (int)(30 * multiplier * booster);
					score = score + tempScore;
					Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
					
					//free beat here
					
					System.GC.Collect();
				}
				
				if((rolledNumber == 2) && gameActive)
				{
					Flash5.flashIsCalled = true;
					
					Bar4Trig(true, 3, 2, 10, 2);
					
					Barrier1.stateChange = 3;
					
					yield return new WaitForSeconds(1.5f);
					
					tempScore = (int)(20 * multiplier * booster);
					score = score + tempScore;
					Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
					Flash1.flashIsCalled = true;
					Flash3.flashIsCalled = true;
					
					Bar4Trig(true, 3, 3, 10, 2);
					
					yield return new WaitForSeconds(.5f);
					
					Bar1Trig(true, 3, 3, 10, 2);
					
					yield return new WaitForSeconds(1);
					
					Bar1Trig(false, 1, 1, 6, 1);
					
					Bar4Trig(false, 1, 5, 6, 1);
					
					tempScore = (int)(30 * multiplier * booster);
					score = score + tempScore;
					Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
					
					//free beat here
					
					System.GC.Collect();
				}
		}
		
		// Same opening as type 3, but the second move drives both barriers together at speed 5 and
		// pays 40 instead of 30, for 20 + 40 base points by 3.75 s.
		if((type == 4) && gameActive)
		{
			Barrier1.stateChange = 2;
			
				yield return new WaitForSeconds(.25f);
				
				Barrier4.stateChange = 2;
				
				rolledNumber = (int)Mathf.Floor(Random.Range(1,2.9999f));
				
				yield return new WaitForSeconds(.5f);
				
				if((rolledNumber == 1) && gameActive)
				{
					Flash4.flashIsCalled = true;
					
					Bar1Trig(true, 3, 4, 10, 2);
					
					Barrier4.stateChange = 3;
					
					yield return new WaitForSeconds(1.5f);
					
					tempScore = (int)(20 * multiplier * booster);
					score = score + tempScore;
					Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
					Flash1.flashIsCalled = true;
					Flash3.flashIsCalled = true;
					
					Bar1Trig(true, 3, 3, 5, 2);
					
					Bar4Trig(true, 3, 3, 5, 2);
					
					yield return new WaitForSeconds(1.5f);
					
					Bar1Trig(false, 1, 1, 6, 1);
					
					Bar4Trig(false, 1, 5, 6, 1);
					
					tempScore = (int)(40 * multiplier * booster);
					score = score + tempScore;
					Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
					
					//free beat here
					
					System.GC.Collect();
				}
				
				if((rolledNumber == 2) && gameActive)
				{
					Flash5.flashIsCalled = true;
					
					Bar4Trig(true, 3, 2, 10, 2);
					
					Barrier1.stateChange = 3;
					
					yield return new WaitForSeconds(1.5f);
					
					tempScore = (int)(20 * multiplier * booster);
					score = score + tempScore;
					Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
					Flash1.flashIsCalled = true;
					Flash3.flashIsCalled = true;
					
					Bar1Trig(true, 3, 3, 5, 2);
					
					Bar4Trig(true, 3, 3, 5, 2);
					
					yield return new WaitForSeconds(1.5f);
					
					Bar1Trig(false, 1, 1, 6, 1);
					
					Bar4Trig(false, 1, 5, 6, 1);
					
					tempScore = (int)(40 * multiplier * booster);
					score = score + tempScore;
					Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
					
					//free beat here
					
					System.GC.Collect();
				}
		}
		
		// Types 5 and 6 mirror each other: the leading barrier moves to position 5 or 1 and
		// switches to state 4 half a second later while the other holds state 3; both return at
		// 2.75 s for 75 base points.
		if((type == 5) && gameActive)
		{
			Barrier1.stateChange = 2;
			
				yield return new WaitForSeconds(.25f);
				
				Barrier4.stateChange = 2;
				
				yield return new WaitForSeconds(.5f);
				
				Flash1.flashIsCalled = true; 
				Flash2.flashIsCalled = true;
				Flash3.flashIsCalled = true;
				
				Bar1Trig(true, 3, 5, 10, 2);
				
				Barrier4.stateChange = 3;
				
				yield return new WaitForSeconds(.5f);
				
				Barrier1.stateChange = 4;
					
				yield return new WaitForSeconds(1.5f);
				
				Bar1Trig(false, 1, 1, 6, 1);
				
				
				Barrier4.stateChange = 1;
				
				tempScore = (int)(75 * multiplier * booster);
				score = score + tempScore;
				Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
				System.GC.Collect();
		}
		
		if((type == 6) && gameActive)
		{
			Barrier4.stateChange = 2;
			
				yield return new WaitForSeconds(.25f);
				
				Barrier1.stateChange = 2;
				
				yield return new WaitForSeconds(.5f);
				
				Flash1.flashIsCalled = true;
				Flash2.flashIsCalled = true;
				Flash3.flashIsCalled = true;
				
				Barrier1.stateChange = 3;
				
				Bar4Trig(true, 3, 1, 10, 2);
				
				yield return new WaitForSeconds(.5f);
				
				Barrier4.stateChange = 4;
				
				yield return new WaitForSeconds(1.5f);
				
				Barrier1.stateChange = 1;
				
				Bar4Trig(false, 1, 5, 6, 1);
				
				
				tempScore = (int)(75 * multiplier * booster);
				score = score + tempScore;
				Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
				System.GC.Collect();
		}
	}
	
	public virtual IEnumerator Anim3Trig(int type) 
	{
		// Synchronized beats: both outer barriers move together to position 3 at 0.75 s. Type 1
		// returns both at 3.0 s and pays 15 base points.
		if((type == 1) && gameActive)
		{
			Barrier1.stateChange = 2;
			
				yield return new WaitForSeconds(.25f);
				
				Barrier4.stateChange = 2;
				
				yield return new WaitForSeconds(.5f);
				
				Flash1.flashIsCalled = true;
				Flash3.flashIsCalled = true;
				
				Bar1Trig(true, 3, 3, 10, 2);
				
				Bar4Trig(true, 3, 3, 10, 2);
				
				yield return new WaitForSeconds(2.25f);
				
				Bar1Trig(false, 1, 1, 6, 1);
				
				Bar4Trig(false, 1, 5, 6, 1);
				
				tempScore = (int)(15 * multiplier * booster);
				score = score + tempScore;
				Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
				System.GC.Collect();
		}
		
		//this one has a sub-random choice
		if((type == 2) && gameActive)
		{
			// rolledSubNumber, not rolledNumber, picks the follow-up here, so this type leaves the
			// shared dice value untouched. After the first 15 points at 2.25 s, the follow-up
			// moves the barriers one after the other and adds 30 at 3.75 s.
			Barrier1.stateChange = 2;
			
				yield return new WaitForSeconds(.25f);
				
				Barrier4.stateChange = 2;
				
				yield return new WaitForSeconds(.5f);
				
				Flash1.flashIsCalled = true;
				Flash3.flashIsCalled = true;
				
				Bar1Trig(true, 3, 3, 10, 2);
				
				Bar4Trig(true, 3, 3, 10, 2);
				
				rolledSubNumber = (int)Mathf.Floor(Random.Range(1,2.9999f));
			
				yield return new WaitForSeconds(1.5f);
				
				if((rolledSubNumber == 1) && gameActive)
				{
					tempScore = (int)(15 * multiplier * booster);
					score = score + tempScore;
					Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
					Flash2.flashIsCalled = true;
					Flash3.flashIsCalled = true;
					
					Bar1Trig(true, 3, 1, 10, 2);
					
					yield return new WaitForSeconds(.5f);
					
					Bar4Trig(true, 3, 2, 10, 2);
					
					yield return new WaitForSeconds(1);
					
					Bar1Trig(false, 1, 1, 6, 1);
					
					Bar4Trig(false, 1, 5, 6, 1);
					
					tempScore = (int)(30 * multiplier * booster);
					score = score + tempScore;
					Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
					
					//free beat here
					
					System.GC.Collect();
				}
				
				if((rolledSubNumber == 2) && gameActive)
				{
					tempScore = (int)(15 * multiplier * booster);
					score = score + tempScore;
					Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
					Flash1.flashIsCalled = true;
					Flash2.flashIsCalled = true;
					
					Bar4Trig(true, 3, 5, 10, 2);
					
					yield return new WaitForSeconds(.5f);
					
					Bar1Trig(true, 3, 4, 10, 2);
					
					yield return new WaitForSeconds(1);
					
					Bar1Trig(false, 1, 1, 6, 1);
					
					Bar4Trig(false, 1, 5, 6, 1);
					
					tempScore = (int)(30 * multiplier * booster);
					score = score + tempScore;
					Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
					
					//free beat here
					
					System.GC.Collect();
				}
		}
		
		// Same opening and sub-roll as type 2, but the follow-up moves both barriers at once at
		// speed 5 and pays 40.
		if((type == 3) && gameActive)
		{
			Barrier1.stateChange = 2;
			
				yield return new WaitForSeconds(.25f);
				
				Barrier4.stateChange = 2;
				
				yield return new WaitForSeconds(.5f);
				
				Flash1.flashIsCalled = true;
				Flash3.flashIsCalled = true;
				
				Bar1Trig(true, 3, 3, 10, 2);
				
				Bar4Trig(true, 3, 3, 10, 2);
				
				rolledSubNumber = (int)Mathf.Floor(Random.Range(1,2.9999f));
			
				yield return new WaitForSeconds(1.5f);
				
				if((rolledSubNumber == 1) && gameActive)
				{
					tempScore = (int)(15 * multiplier * booster);
					score = score + tempScore;
					Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
					Flash2.flashIsCalled = true;
					Flash3.flashIsCalled = true;
					
					Bar1Trig(true, 3, 1, 5, 2);
					
					Bar4Trig(true, 3, 2, 5, 2);
					
					yield return new WaitForSeconds(1.5f);
					
					Bar1Trig(false, 1, 1, 6, 1);
					
					Bar4Trig(false, 1, 5, 6, 1);
					
					tempScore = (int)(40 * multiplier * booster);
					score = score + tempScore;
					Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
					
					//free beat here
					
					System.GC.Collect();
				}
				
				if((rolledSubNumber == 2) && gameActive)
				{
					tempScore = (int)(15 * multiplier * booster);
					score = score + tempScore;
					Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
					Flash1.flashIsCalled = true;
					Flash2.flashIsCalled = true;
					
					Bar1Trig(true, 3, 4, 5, 2);
					
					Bar4Trig(true, 3, 5, 5, 2);
					
					yield return new WaitForSeconds(1.5f);
					
					Bar1Trig(false, 1, 1, 6, 1);
					
					Bar4Trig(false, 1, 5, 6, 1);
					
					tempScore = (int)(40 * multiplier * booster);
					score = score + tempScore;
					Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
					
					//free beat here
					
					System.GC.Collect();
				}
		}
		
		//this one has two sub random choices
		
		if((type == 4) && gameActive)
		{
				// Runs before the first yield, so it happens inside the dice method's call; Update
				// then increments too, e.g. a roll at 68 s (step 16) leaves diceStep at 18 and the
				// 72 s block never fires. Every path of this sequence lasts 7.25 s, which spans
				// more than one 4-second slot.
				diceStep++;
				
				Barrier1.stateChange = 2;
			
				yield return new WaitForSeconds(.25f);
				
				Barrier4.stateChange = 2;
				
				yield return new WaitForSeconds(.5f);
				
				Flash1.flashIsCalled = true;
				Flash3.flashIsCalled = true;
				
				Bar1Trig(true, 3, 3, 10, 2);
				
				Bar4Trig(true, 3, 3, 10, 2);
				
				// Two independent rolls give four paths: rolledNumber picks which flash pair and
				// lane order come first, and rolledSubNumber whether the first follow-up is
				// simultaneous (1, 40 points) or staggered (2, 30 points); every path ends with a
				// 50-point move at 7.25 s.
				rolledNumber    = (int)Mathf.Floor(Random.Range(1,2.9999f));
				rolledSubNumber = (int)Mathf.Floor(Random.Range(1,2.9999f));
				
				yield return new WaitForSeconds(1.5f);
				
				// These first 15 base points are paid at 2.25 s before the permutation, whatever
				// path follows.
				tempScore = (int)(15 * multiplier * booster);
				score = score + tempScore;
				Instantiate(tempScoreText, transform.position, Quaternion.identity);
				
				
///////ALL PERMUTATIONS STARTS HERE
				
				//1
				
				if(rolledNumber == 1 && gameActive)
				{
					Flash2.flashIsCalled = true;
					Flash3.flashIsCalled = true;
					
					
					if(rolledSubNumber == 1 && gameActive)
					{
						Bar1Trig(true, 3, 1, 5, 2);
						
						Bar4Trig(true, 3, 2, 5, 2);
						
						yield return new WaitForSeconds(2);
						
						tempScore = (int)(40 * multiplier * booster);
						score = score + tempScore;
						Instantiate(tempScoreText, transform.position, Quaternion.identity);
						
						
						//free beat here
						
						Flash1.flashIsCalled = true;
						Flash2.flashIsCalled = true;
						
						Bar1Trig(true, 3, 4, 5, 2);
						
						Bar4Trig(true, 3, 5, 5, 2);
						
						yield return new WaitForSeconds(3);
						
						Bar1Trig(false, 1, 1, 6, 1);
						
						Bar4Trig(false, 1, 5, 6, 1);
						
						tempScore = (int)(50 * multiplier * booster);
						score = score + tempScore;
						Instantiate(tempScoreText, transform.position, Quaternion.identity);
						
						System.GC.Collect();
					}
				
					if((rolledSubNumber == 2) && gameActive)
					{
						Bar1Trig(true, 3, 1, 10, 2);
						
						yield return new WaitForSeconds(.5f);
						
						Bar4Trig(true, 3, 2, 10, 2);
						
						yield return new WaitForSeconds(1.5f);
						
						tempScore = (int)(30 * multiplier * booster);
						score = score + tempScore;
						Instantiate(tempScoreText, transform.position, Quaternion.identity);
						
						
						//free beat here
						
						Flash1.flashIsCalled = true;
						Flash2.flashIsCalled = true;
						
						Bar1Trig(true, 3, 4, 5, 2);
						
						Bar4Trig(true, 3, 5, 5, 2);
						
						yield return new WaitForSeconds(3);
						
						Bar1Trig(false, 1, 1, 6, 1);
						
						Bar4Trig(false, 1, 5, 6, 1);
						
						tempScore = (int)(50 * multiplier * booster);
						score = score + tempScore;
						Instantiate(tempScoreText, transform.position, Quaternion.identity);
						
						
						//free beat here
						
						System.GC.Collect();
					}

				}
				
				//2
				
				if(rolledNumber == 2 && gameActive)
				{
					Flash1.flashIsCalled = true;
					Flash2.flashIsCalled = true;
					
					if(rolledSubNumber == 1 && gameActive)
					{
						Bar1Trig(true, 3, 4, 5, 2);
						
						Bar4Trig(true, 3, 5, 5, 2);
						
						yield return new WaitForSeconds(2);
						
						tempScore = (int)(40 * multiplier * booster);
						score = score + tempScore;
						Instantiate(tempScoreText, transform.position, Quaternion.identity);
						
						
						//free beat here
						
						Flash2.flashIsCalled = true;
						Flash3.flashIsCalled = true;
						
						Bar1Trig(true, 3, 1, 5, 2);
						
						Bar4Trig(true, 3, 2, 5, 2);
						
						yield return new WaitForSeconds(3);
						
						Bar1Trig(false, 1, 1, 6, 1);
						
						Bar4Trig(false, 1, 5, 6, 1);
						
						tempScore = (int)(50 * multiplier * booster);
						score = score + tempScore;
						Instantiate(tempScoreText, transform.position, Quaternion.identity);
						
						System.GC.Collect();
					}
				
					if((rolledSubNumber == 2) && gameActive)
					{
						Bar4Trig(true, 3, 5, 10, 2);
						
						yield return new WaitForSeconds(.5f);
						
						Bar1Trig(true, 3, 4, 10, 2);
						
						yield return new WaitForSeconds(1.5f);
						
						tempScore = (int)(30 * multiplier * booster);
						score = score + tempScore;
						Instantiate(tempScoreText, transform.position, Quaternion.identity);
						

						//free beat here
						
						Flash2.flashIsCalled = true;
						Flash3.flashIsCalled = true;
						
						Bar1Trig(true, 3, 1, 5, 2);
						
						Bar4Trig(true, 3, 2, 5, 2);
						
						yield return new WaitForSeconds(3);
						
						Bar1Trig(false, 1, 1, 6, 1);
						
						Bar4Trig(false, 1, 5, 6, 1);
						
						tempScore = (int)(50 * multiplier * booster);
						score = score + tempScore;
						Instantiate(tempScoreText, transform.position, Quaternion.identity);
						
						System.GC.Collect();
					}

				}
		}
	}
	
	public virtual IEnumerator Anim4Trig(int type)
	{
		// All four barriers: the outer pair is primed first, the inner pair 0.375 s later, all
		// enter state 3 at 0.75 s and return to 1 at 3.0 s for 30 base points. This type sets
		// stateChange directly, so no position, speed or movement fields are written.
		if((type == 1) && gameActive)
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
				score = score + tempScore;
				Instantiate(tempScoreText, transform.position, Quaternion.identity);
					
				System.GC.Collect();
		}
		
		// Inner pair first, outer pair 0.375 s later; at 0.75 s all four move at speed 2.5, at
		// 1.75 s the inner two switch to positions 3 and 2 at speed 5, and all return at 3.0 s for
		// 40 base points.
		if((type == 2) && gameActive)
		{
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
			
			Bar1Trig(true, 3, 2, 2.5f, 2);
			
			Bar2Trig(true, 3, 2, 2.5f, 2);
			
			Bar3Trig(true, 3, 3, 2.5f, 2);
			
			Bar4Trig(true, 3, 4, 2.5f, 2);
			
			yield return new WaitForSeconds(1);
			
			Bar2Trig(true, 3, 3, 5, 2);
			
			Bar3Trig(true, 3, 2, 5, 2);
			
			yield return new WaitForSeconds(1.25f);
			
			Bar1Trig(false, 1, 1, 6, 1);
			
			Bar2Trig(false, 1, 1, 6, 1);
			
			Bar3Trig(false, 1, 1, 6, 1);
			
			Bar4Trig(false, 1, 5, 6, 1);
			
			tempScore = (int)(40 * multiplier * booster);
			score = score + tempScore;
			Instantiate(tempScoreText, transform.position, Quaternion.identity);
				
			System.GC.Collect();
		}
	}
	
	/// <summary>
	/// Writes one barrier's five static control fields in a single call, scaling speed by the
	/// current multiplier: speed 10 at multiplier 1.5 sets speedMultiplier to 15. The four BarNTrig
	/// methods differ only in the barrier type they write; return calls pass false, state 1, speed
	/// 6 and movement 1, with position 5 for Barrier4 and 1 for the rest.
	/// </summary>
	public virtual void Bar1Trig(bool delay, int state, int position, float speed, int movement) 
	{
		Barrier1.delayIsOn 	  		  = delay;
		Barrier1.stateChange       	  = state;
		Barrier1.animPosition     	  = position;
		Barrier1.speedMultiplier  	  = speed * multiplier;
		Barrier1.movementType     	  = movement;
	}
	
	public virtual void Bar2Trig(bool delay, int state, int position, float speed, int movement) 
	{
		Barrier2.delayIsOn 	   		  = delay;
		Barrier2.stateChange       	  = state;
		Barrier2.animPosition     	  = position;
		Barrier2.speedMultiplier  	  = speed * multiplier;
		Barrier2.movementType     	  = movement;
	}
	
	public virtual void Bar3Trig(bool delay, int state, int position, float speed, int movement) 
	{
		Barrier3.delayIsOn 	   		  = delay;
		Barrier3.stateChange       	  = state;
		Barrier3.animPosition     	  = position;
		Barrier3.speedMultiplier  	  = speed * multiplier;
		Barrier3.movementType     	  = movement;
	}
	
	public virtual void Bar4Trig(bool delay, int state, int position, float speed, int movement) 
	{
		Barrier4.delayIsOn 	   		  = delay;
		Barrier4.stateChange       	  = state;
		Barrier4.animPosition     	  = position;
		Barrier4.speedMultiplier  	  = speed * multiplier;
		Barrier4.movementType     	  = movement;
	}
	
	/// <summary>
	/// Raises the open flag on all four door types; the schedule calls it once at 63 s, under
	/// doorLocked.
	/// </summary>
	public virtual void doorOpen()
	{
		OuterLeftDoor.open  = true;
		OuterRightDoor.open = true;
		InnerLeftDoor.open  = true;
		InnerRightDoor.open = true;
	}
	
	//triggers for unlokables
	
	public virtual IEnumerator Trophy1Check()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install counts as unearned.
		// Both flags are saved before the 4 s wait, so the unlock is stored even if the coroutine
		// stops during the wait; only the spaceUnlock prefab waits.
		int trophy1;
		trophy1 = PlayerPrefs.GetInt("FadeOutTrophy1");
		
		if (trophy1 == 0)
		{
			
			Instantiate(trophy1Unlock, transform.position, Quaternion.identity);
			PlayerPrefs.SetInt("FadeOutTrophy1", 1);
			PlayerPrefs.SetInt("SpaceUnlocked", 1);
			
			yield return new WaitForSeconds(4);
			
			Instantiate(spaceUnlock, transform.position, Quaternion.identity);
		}
	}
	
	public virtual IEnumerator Trophy2Check()
	{
		// Same pattern as Trophy1Check for the second trophy and the planet unlock.
		int trophy2;
		trophy2 = PlayerPrefs.GetInt("FadeOutTrophy2");
		
		if (trophy2 == 0)
		{
			Instantiate(trophy2Unlock, transform.position, Quaternion.identity);
			PlayerPrefs.SetInt("FadeOutTrophy2", 1);
			PlayerPrefs.SetInt("PlanetUnlocked", 1);
			
			yield return new WaitForSeconds(4);
			
			Instantiate(planetUnlock, transform.position, Quaternion.identity);
		}
	}
	
	public virtual IEnumerator TrophyEndCheck()
	{
		int trophy3;
		int trophy4;
		trophy3 = PlayerPrefs.GetInt("FadeOutTrophy3");
		trophy4 = PlayerPrefs.GetInt("FadeOutTrophy4");
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run counts both trophies as
		// unearned. Trophy 3 alone is awarded when trophy 4 is held or the score is under 12,500.
		// Trophy 4 alone needs trophy 3 held and 12,500+ points. Both are awarded, 4 s apart, when
		// neither is held and the score is 12,500+.
		if ((trophy3 == 0) && (trophy4 == 1 || score < 12500))
		{
			Instantiate(trophy3Unlock, transform.position, Quaternion.identity);
			PlayerPrefs.SetInt("FadeOutTrophy3", 1);
		}
		
		else if((trophy3 == 1) && (trophy4 == 0) && (score >= 12500))
		{
			Instantiate(trophy4Unlock, transform.position, Quaternion.identity);
			PlayerPrefs.SetInt("FadeOutTrophy4", 1);
		}
		
		else if ((trophy3 == 0) && (trophy4 == 0) && (score >= 12500))
		{
			Instantiate(trophy3Unlock, transform.position, Quaternion.identity);
			PlayerPrefs.SetInt("FadeOutTrophy3", 1);	
			
			yield return new WaitForSeconds(4);
			
			Instantiate(trophy4Unlock, transform.position, Quaternion.identity);
			PlayerPrefs.SetInt("FadeOutTrophy4", 1);	
			
			// GameOver's NextLabelCount ran while this coroutine waited, before trophy 4 was
			// saved, so the label is recomputed here.
			NextLabelCount();
		}
	}
	
	//end game
	
	public virtual void GameOver(int type)
	{
		//kill all of the beats, dice controls, and bonus timers
		Barrier1.triggerOff = true;
		// All four barriers, both extensions and the four near-miss flags are shut off first, so
		// no barrier or near-miss keeps running into the end screen.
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
		
		// Freezing mainTimer stops any later schedule block from firing; Timer.prefsLocked is set
		// alongside it.
		timerLocked 	= true;
		Timer.prefsLocked = true;
		audio.Stop();
		
		BlackAlpha.alphaType = 2;
		ConsoleScreen.lerpType = 1;
		Timer.lerpType  		= 2;
		EdgeLeft.alphaType 		= 1;
		EdgeRight.alphaType 	= 1;
		
		// From here every AnimNTrig branch or sub-choice not yet reached does nothing, though
		// sequences already past their checks finish their waits and awards.
		gameActive 				= false;
		
		Fader.colorLerpType 	= 2;
		EdgeLeft.colorLerpType 	= 2;
		EdgeRight.colorLerpType = 2;
		SpectrumBlockFadeOut.colorLerpType = 2;
		
		ArrowSpawner.spawnType  = 1;
		// With multiplier back at 1, a beat still finishing pays base × 2, and the text shows
		// "Speed: x1".
		multiplier = 1;
		
		scoreTextActive = false;
		
		MenuButtonCollider.pressActiveDelay = true;
		RetryButtonCollider.pressActiveDelay = true;
		
		// Computed before any trophy the 192 s ending saves after a wait, which is why
		// TrophyEndCheck may call it again.
		NextLabelCount();
		
		FaderSprite.colorLerpType = 1;
		
		// Type 1 comes from Escape and gameOverOn, type 2 from the 192 s step. Only type 1 plays
		// the game-over sound, shakes and raises GetTime and GetScore at once; type 2 spawns
		// awesome and leaves those flags to FaderPaused(2).
		switch(type)
		{
			
			case 1: 
				audio.PlayOneShot(gameOverSound);
				ScreenShake.shake = 1;
				GetTime.getTime = true;
				GetScore.getScore = true;
				StartCoroutine(FaderPaused(1));
				break;
			
			case 2:
				Instantiate(awesome, transform.position, Quaternion.identity);
				
				StartCoroutine(FaderPaused(2));
				break;
		
		}
	}
	
	/// <summary>
	/// Adds the four stored trophy flags, 0 when missing and 1 once set by this class, and shows
	/// the matching label; trophies 1 and 2 held gives 2 and the FadeOut label. A total outside 0
	/// to 4 leaves nextLabel unchanged.
	/// </summary>
	public virtual void NextLabelCount()
	{
		int trophy1;
		int trophy2;
		int trophy3;
		int trophy4;
		
		trophy1 = PlayerPrefs.GetInt("FadeOutTrophy1");
		trophy2 = PlayerPrefs.GetInt("FadeOutTrophy2");
		trophy3 = PlayerPrefs.GetInt("FadeOutTrophy3");
		trophy4 = PlayerPrefs.GetInt("FadeOutTrophy4");
		
		int trophyTotal;
		trophyTotal = trophy1 + trophy2 + trophy3 + trophy4;
		
		switch(trophyTotal)
		{
			case 0: nextLabel.text = "Space (30 bars)"; break;
			case 1: nextLabel.text = "Planet (60 bars)"; break;
			case 2: nextLabel.text = "FadeOut (94 bars)"; break;
			case 3: nextLabel.text = "Beat with 12,500pts"; break;
			case 4: nextLabel.text = "All Labels Got!"; break;
		}
	}
	
	/// <summary>
	/// Holds the fader paused, then after 1 s (type 1) or 3 s (type 2) unpauses it but locks it,
	/// starts FaderDelay and triggers the end-screen lerps; type 2 also raises GetTime and GetScore
	/// at 2 s. Any other type leaves Fader.faderPaused true.
	/// </summary>
	public virtual IEnumerator FaderPaused(int type)
	{
		Fader.faderPaused = true;
		
		switch(type)
		{
			case 1: 
				yield return new WaitForSeconds(1);
				Fader.faderPaused = false;
				Fader.faderLocked = true;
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
	/// Unlocks the fader 0.5 s after FaderPaused locked it and enables touch and retry-swipe input,
	/// so end-screen input opens 1.5 s after GameOver(1) and 3.5 s after GameOver(2).
	/// </summary>
	public virtual IEnumerator FaderDelay()
	{
		yield return new WaitForSeconds(.5f);
		Fader.faderLocked 					= false;
		Fader.touchActive 					= true;
		Fader.retrySwipeActive              = true;
	}
	
	/// <summary>
	/// Fills the reference fields with components found on this same GameObject, leaving a field
	/// null where none exists. Unity does not invoke a method named Main as a message, so these
	/// assignments happen only when something calls it.
	/// </summary>
	public virtual void Main (
	 ) 
	{
	
		timer                    = (Timer)gameObject.GetComponent(typeof(Timer));
		translucent              = (Translucent)gameObject.GetComponent(typeof(Translucent));
		fader                    = (Fader)gameObject.GetComponent(typeof(Fader));
		faderSprite              = (FaderSprite)gameObject.GetComponent(typeof(FaderSprite));
		edgeLeft                 = (EdgeLeft)gameObject.GetComponent(typeof(EdgeLeft));
		edgeRight                = (EdgeRight)gameObject.GetComponent(typeof(EdgeRight));
		flash1                   = (Flash1)gameObject.GetComponent(typeof(Flash1));
		flash2                   = (Flash2)gameObject.GetComponent(typeof(Flash2));
		flash3                   = (Flash3)gameObject.GetComponent(typeof(Flash3));
		flash4                   = (Flash4)gameObject.GetComponent(typeof(Flash4));
		flash5                   = (Flash5)gameObject.GetComponent(typeof(Flash5));
		flash6                   = (Flash6)gameObject.GetComponent(typeof(Flash6));
		flash7                   = (Flash7)gameObject.GetComponent(typeof(Flash7));
		flash8                   = (Flash8)gameObject.GetComponent(typeof(Flash8));
		flash9                   = (Flash9)gameObject.GetComponent(typeof(Flash9));
		bar1                     = (Barrier1)gameObject.GetComponent(typeof(Barrier1));
		bar2                     = (Barrier2)gameObject.GetComponent(typeof(Barrier2));
		bar3                     = (Barrier3)gameObject.GetComponent(typeof(Barrier3));
		bar4                     = (Barrier4)gameObject.GetComponent(typeof(Barrier4));
		bar1Ext                  = (Barrier1Ext)gameObject.GetComponent(typeof(Barrier1Ext));
		bar4Ext                  = (Barrier4Ext)gameObject.GetComponent(typeof(Barrier4Ext));
		barTens                  = (BarTens)gameObject.GetComponent(typeof(BarTens));
		barUnits                 = (BarUnits)gameObject.GetComponent(typeof(BarUnits));
		barCounts                = (BarCounts)gameObject.GetComponent(typeof(BarCounts));
		barColon                 = (BarColon)gameObject.GetComponent(typeof(BarColon));
		spectrumAnalyzer         = (SpectrumAnalyzer)gameObject.GetComponent(typeof(SpectrumAnalyzer));
		spectrumBlockFadeOut     = (SpectrumBlockFadeOut)gameObject.GetComponent(typeof(SpectrumBlockFadeOut));
		outerLeftDoor            = (OuterLeftDoor)gameObject.GetComponent(typeof(OuterLeftDoor));
		outerRightDoor           = (OuterRightDoor)gameObject.GetComponent(typeof(OuterRightDoor));
		innerLeftDoor            = (InnerLeftDoor)gameObject.GetComponent(typeof(InnerLeftDoor));
		innerRightDoor           = (InnerRightDoor)gameObject.GetComponent(typeof(InnerRightDoor));
		gameOverTitleText        = (GameOverTitleText)gameObject.GetComponent(typeof(GameOverTitleText));
		getTime                  = (GetTime)gameObject.GetComponent(typeof(GetTime));
		getScore                 = (GetScore)gameObject.GetComponent(typeof(GetScore));
		winTitle                 = (WinTitle)gameObject.GetComponent(typeof(WinTitle));
		example                  = (Example)gameObject.GetComponent(typeof(Example));
		backdrop                 = (BackDrop)gameObject.GetComponent(typeof(BackDrop));
		altiLeft                 = (AltiLeft)gameObject.GetComponent(typeof(AltiLeft));
		altiRight                = (AltiRight)gameObject.GetComponent(typeof(AltiRight));
		multiColor               = (MultiColor)gameObject.GetComponent(typeof(MultiColor));
		scoreColor               = (ScoreColor)gameObject.GetComponent(typeof(ScoreColor));
		nearText                 = (NearText)gameObject.GetComponent(typeof(NearText));
		nearMovingText           = (NearMovingText)gameObject.GetComponent(typeof(NearMovingText));
		nearMiss1                = (NearMiss1)gameObject.GetComponent(typeof(NearMiss1));
		nearMiss2                = (NearMiss2)gameObject.GetComponent(typeof(NearMiss2));
		nearMiss3                = (NearMiss3)gameObject.GetComponent(typeof(NearMiss3));
		nearMiss4                = (NearMiss4)gameObject.GetComponent(typeof(NearMiss4));
		cloudSpawner             = (CloudSpawner)gameObject.GetComponent(typeof(CloudSpawner));
		consoleScreen            = (ConsoleScreen)gameObject.GetComponent(typeof(ConsoleScreen));
		blackAlpha               = (BlackAlpha)gameObject.GetComponent(typeof(BlackAlpha));
		goRight                  = (GoRight)gameObject.GetComponent(typeof(GoRight));
		goLeft                   = (GOLeft)gameObject.GetComponent(typeof(GOLeft));
		timeAndScore             = (TimeAndScore)gameObject.GetComponent(typeof(TimeAndScore));
		floor                    = (Floor)gameObject.GetComponent(typeof(Floor));
		arrowSpawner             = (ArrowSpawner)gameObject.GetComponent(typeof(ArrowSpawner));
		retryButtonCollider      = (RetryButtonCollider)gameObject.GetComponent(typeof(RetryButtonCollider));
		menuButtonCollider       = (MenuButtonCollider)gameObject.GetComponent(typeof(MenuButtonCollider));
	}
}
