using UnityEngine;
using System.Collections;
using System;

public class PlanetEventHandler : MonoBehaviour {
	//Public

	public static bool nearActive;
	public static bool nearMoving;
	public static int globalMaterialNumber;
	public static bool gameActive;
	public static bool gameOverOn;
	public static float multiplier;
	public static int tempScore; 
	public static int nearTempScore; 
	public static bool scoreTextActive;

	public int step;
	public int subStep;
	public int rolledNumber;
	public int rolledSubNumber;
	public int rolledSubSubNumber;
	public int diceStep;

	public  GameObject levelUp;
	public  GameObject tempScoreText;
	public  GameObject tempNearScoreText;
	public  GameObject newBest;
	public  GameObject trophy1Unlock;
	public  GameObject trophy2Unlock;
	public  GameObject trophy3Unlock;
	public  GameObject trophy4Unlock;

	public AudioClip levelUpSound;
	public AudioClip gameOverSound;

	public bool doorLocked;
	public bool timerLocked;
	public bool audioOn;

	//Private
	float mainTimer;
	float timerDelta;

	int offset;

	int levelUpCounter;
	int diceSwitch;
	bool diceRolled;

	int speedNameInt;
	object speedName;//Object to represent a speed/class name of games being played.

	//Morphs
	int maxLevelCount;

	bool prefsLocked;

	int score;//Score, collected from the near-miss points up to game over.
	bool tempScoreGen; 

	bool trophy1Checked;
	bool trophy2Checked;
	bool trophy3Checked;
	bool trophy4Checked;
	
	bool trophy4CheckCall;

	bool nearTimerActive;
	float nearTimer;

	bool delayed;

	//Components

	public PlanetTimer planetTimer;

	public Fader fader;
	public GameObject faderX;

	//====================

	public PlanetFlash1 flash1;
	public PlanetFlash2 flash2;
	public PlanetFlash3 flash3;
	public PlanetFlash4 flash4;
	public PlanetFlash5 flash5;
	public PlanetFlash6 flash6;
	public PlanetFlash7 flash7;
	public PlanetFlash8 flash8;
	public PlanetFlash9 flash9;

	public Barrier1 bar1;
	public Barrier2 bar2;
	public Barrier3 bar3;
	public Barrier4 bar4;

	public Barrier1Ext bar1Ext;
	public Barrier4Ext bar4Ext;

	public SpectrumAnalyzer spectrumAnalyzer;
	public SpectrumBlockPlanet spectrumBlockPlanet;
	
	public GameOverTitleText gameOverTitleText;

	public PlanetGetScore planetGetScore;

	public BackDrop backdrop;
	public MultiColor multiColor;
	public BlackAlpha blackAlpha;

	public GoRight goRight;
	public GOLeft goLeft;

	public PlanetTimeAndScore planetTimeAndScore;

	public PlanetBestScore planetBestScore;
	public PlanetBestScore2 planetBestScore2;

	public Floor floor;

	public PlanetArrowSpawner planetArrowSpawner;

	public EdgeLeft edgeLeft;
	public EdgeRight edgeRight;

	public PlanetNearText planetNearText;
	public PlanetMultiplierCounts planetMultiplierCounts;
	public NearText nearText;
	public NearMovingText nearMovingText;

	public NearMiss1 nearMiss1;
	public NearMiss2 nearMiss2;
	public NearMiss3 nearMiss3;
	public NearMiss4 nearMiss4;

	public PlanetScoreColor planetScoreColor;

	public ScreenShake screenShake;

	public RetryButtonCollider retryButtonCollider;
	public MenuButtonCollider menuButtonCollider;

	//==========

	public 	Color black;

	public TextMesh scoreText;
	public TextMesh nearScoreText;
	public TextMesh multiText;

	public TextMesh nextLabel;
	public TextMesh bestTimeGameText; 
	public TextMesh lastScore;
	public TextMesh bestScore;

	//Init
	
	void Start () 
	{
		Screen.sleepTimeout = 0;

		globalMaterialNumber = 2;

		gameActive = true; //Used across script following this setup.
			
		multiplier = 1.3f; //Initial speed multiplier.

		gameOverOn = false;

		diceStep = 0;//Set to 0, for the dice roller.
		
		rolledNumber = 0;

		mainTimer = 0;

		//Used for corresponding lerps to bring first animation.
		timerLocked = true;//Turns false after the lerps initiate the initial barriers.
		audioOn = false;//Initial off for starting.

		diceStep = 0;

		doorLocked = false;

		//Begin screen setup.
		gameActive = true;
		StartCoroutine(timerDelay());
		StartCoroutine(BarrierInitialLerps());
		//End screen setup.

		//Set up counter for the speed incrementer on 0.5sec present tick.
		offset = 16;
		
		levelUpCounter = 0;
		
		diceRolled = false;
		
		diceSwitch = 1;

		maxLevelCount = 6;

		Fader.gameMode = 3;


		speedNameInt = 1;//Starting with 1*1.3 = 1.3, multiplier base.

		score = 0; //Starting score set on init

		scoreText.text = "Score: 0";

		prefsLocked = false;

		//Initial set up of near-miss score, to blank it out, values func'ly set.
		nearTempScore = 0;
		tempScoreGen = true;

		scoreTextActive = false;
		
		SpectrumBlockPlanet.colorLerpType = 3;
		//Used in trophy func.
		trophy1Checked = false;
		trophy2Checked = false;
		trophy3Checked = false;
		trophy4Checked = false;

		//Temp control func.
		delayed = false;
		backButtonPressed = false;
	}

	IEnumerator timerDelay()
	{
		// mainTimer stays locked for this delay, so it trails real time by 0.25 s.
		yield return new WaitForSeconds(0.25f);
		timerLocked = false;//Turns false after the lerps initiate the initial barriers.
		audioOn = true;
	}

	/// <summary>
	/// Brings the barriers in one at a time, 0.5 s apart from 2 s, with a shake 0.25 s after each.
	/// All four are in by 3.75 s, before step 0 at mainTimer 4.
	/// </summary>
	IEnumerator BarrierInitialLerps()
	{	
		yield return new WaitForSeconds (2f);		

		Barrier1.lerpType = 1;
		                              
		yield return new WaitForSeconds(0.25f);

		ScreenShake.shake = 0.1f;

		yield return new WaitForSeconds(0.25f);
		
		Barrier2.lerpType = 1;
		
		yield return new WaitForSeconds(0.25f);

		ScreenShake.shake = 0.1f;
		
		yield return new WaitForSeconds(0.25f);
		
		Barrier3.lerpType = 1;

		yield return new WaitForSeconds(0.25f);

		ScreenShake.shake = 0.1f;
		
		yield return new WaitForSeconds(0.25f);
		
		Barrier4.lerpType = 1;
	
		yield return new WaitForSeconds(0.25f);
		
		ScreenShake.shake = 0.1f;
	}
	
	bool backButtonPressed;
	// Update is called once per frame
	void Update () 
	{
		// Android BACK
		if(Input.GetKeyDown(KeyCode.Escape) && !backButtonPressed && mainTimer >= 4)
		{
			GameOver();
			
			backButtonPressed = true;
		}
		
		//mainTimer increment
		if(!timerLocked)//Stops at game over.
		{
			mainTimer += Time.deltaTime;
			
			// Keeps two decimals by flooring, for example 12.3456 -> 12.34.
			timerDelta = Mathf.Floor (mainTimer * 100f) / 100f;
		}
		//mainTimer end

		//Audio start and stop management.

		if (audioOn)
		{
			audio.Play ();
			PlanetNearText.audioOn = true;

			audioOn = false;
		}		
		//Animation dice control.

		//Step 0
		//Much like in last games main menu rolling letters animation, a large if() statement is used to control a step for appearu and
		//reset behavious.
		
		if (mainTimer >= 4 && diceStep == 0)
		{
			scoreTextActive = true;//Turn on score due to slowed rate of increase.

			//New to morph setting
			Barrier1.materialNumber = 3;
			Barrier2.materialNumber = 3;
			Barrier3.materialNumber= 3;
			Barrier4.materialNumber = 3;

			BlackAlpha.alphaType = 1;
			
			diceRolled = true;
			diceStep++;
		}
		//End Step 0.
		
		//Step 1
		if (mainTimer >= 8 && diceStep == 1)
		{

			diceRolled = true;
			diceStep++;
		}
		//End Step 1.
		
		//Step 2
		if (mainTimer >= 12 && diceStep == 2)
		{

			diceRolled = true;
			diceStep++;
		}
		//End Step 2.
		
		//Post Steps HERE
		if (mainTimer >= offset && diceStep >= 2)
		{
			levelUpCounter++;
			diceRolled = true;
			
			offset+=4;
			
		}
		
		//Speed name increment, used to show the current speed speed names on HUD.
		if (levelUpCounter == maxLevelCount)
		{
			levelUpCounter = 1;
			
			maxLevelCount++;
		}
		
		
		// Fires in exactly one frame per level-up, because the block moves the counter on to 2. It
		// runs before the dice switch below, so the roll made in the same frame already uses the
		// new set and speed.
		if (levelUpCounter == 1)
		{
			Instantiate(levelUp, transform.position, Quaternion.identity);
			audio.PlayOneShot(levelUpSound);

			ScreenShake.shake = 0.2f;
			
			//Mutiply display image call.
			PlanetMultiplierCounts.multiplier++;
			
			Barrier1.yieldTime -= 0.02f;
			Barrier2.yieldTime -= 0.02f;
			Barrier3.yieldTime -= 0.02f;
			Barrier4.yieldTime -= 0.02f;
			
			
			// Cycles the pattern set 1 -> 2 -> 3 -> 1. The rolls at 4, 8 and 12 s use set 1, and
			// the level-up at 16 s switches to set 2 before that roll is made.
			if (diceSwitch < 3)
				diceSwitch++;
			else
				diceSwitch = 1;
			
			levelUpCounter++;
			
			multiplier += 0.1f;
			
			speedNameInt++;
		}
		
		if (diceRolled)
		{
			//Round 1 all set groups.
			switch (diceSwitch)
			{
			//Dice 1
			case 1:
				// Random.Range on floats includes both ends, and the upper end is just below 3, so
				// the floor is only ever 1 or 2, each about equally likely.
				rolledNumber = (int)(Mathf.Floor(UnityEngine.Random.Range(1.0f,2.9999f)));//Desginate the different down door animation set up to deactivate again dependnig on values,
				
				switch (rolledNumber)
				{
				case 1: StartCoroutine (Anim2Trig(3)); break;//Animates Dive or Twist.
				case 2: StartCoroutine (Anim3Trig(2)); break;//Animates Dive or Twist.
				}
				
				diceRolled = false;
				break;
				
				//Dice 2
			case 2:
				rolledNumber = (int)(Mathf.Floor(UnityEngine.Random.Range(1.0f,2.9999f))); //Desginate the different down door animation set up to deactivate again dependnig on values,
			
				switch (rolledNumber)
				{
				case 1: StartCoroutine (Anim2Trig(4)); break;//Animates Dive or Twist.
				case 2: StartCoroutine (Anim3Trig(3)); break;//Animates Dive or Twist.
				}
			
				diceRolled = false;
				break;
				
				//Dice 3
			case 3:
				// The floor gives 1 to 5. Values 1-2 pick Anim2Trig(4), 3-4 pick Anim3Trig(3) and
				// 5 picks Anim3Trig(4), so the long pattern comes up about one time in five.
				rolledNumber = (int)(Mathf.Floor(UnityEngine.Random.Range(1.0f,5.9999f))); //Desginate the different down door animation set up to deactivate again dependnig on values,
				
				switch (rolledNumber)
				{
				case 1: StartCoroutine (Anim2Trig(4)); break;//Animates Dive or Twist.
				case 2: StartCoroutine (Anim2Trig(4)); break;
				case 3: StartCoroutine (Anim3Trig(3)); break;
				case 4: StartCoroutine (Anim3Trig(3)); break;//Animates Dive or Twist.
				case 5: StartCoroutine (Anim3Trig(4)); break;//Animates Dive or Twist.
				}
				
				diceRolled = false;
				break;
			}
		}

		if (nearActive)
		{
			// The cast truncates every frame. At 60 fps with multiplier 1.3, 0.0167 * 100 * 1.3 =
			// 2.17 adds 2 points. Above roughly 130 fps the step falls under 1 and adds nothing.
			// When nearActive and nearMoving are both set, points are added twice in a frame.
			nearTempScore = (int)(nearTempScore + Time.deltaTime * 100 * multiplier);
			nearScoreText.text = "[" + nearTempScore + "]"; //Update where it is called to cover for long and short nears.
			//Set the timer bool to true and count the near active seconds.
			nearTimerActive = true;

			// Only nearActive marks a near-miss as pending. Points gained while only nearMoving is
			// set stay in nearTempScore until a nearActive spell ends and banks them.
			tempScoreGen = false;
		}
		
		if (nearMoving)
		{
			nearTempScore = (int)(nearTempScore + Time.deltaTime * 100 * multiplier);
			nearScoreText.text = "[" + nearTempScore + "]";
		}

		if (nearTimerActive)

			nearTimer += Time.deltaTime;
	

		// Banks the pending near-miss once nearActive ends. prefsLocked blocks this after game
		// over, so the saved final score cannot grow.
		if (!nearActive && !tempScoreGen && !prefsLocked)
		{
			//Call the bool if value is 5.0+
			if (nearTimer >= 5)
				trophy4CheckCall = true;
		
			nearTimerActive = false;
			nearTimer = 0;

			nearScoreText.text = string.Empty;

			Instantiate (tempNearScoreText, nearScoreText.transform.position, Quaternion.identity);
			score += nearTempScore;
			
			PlanetScoreColor.scaleUp = true;
			ScreenShake.shake = 0.1f;

			tempScoreGen = true;
		}

		scoreText.text = score + " points";

		// Written every frame, so the stored value always holds the running score.
		PlayerPrefs.SetInt("Score", score);

		//Check the score for obtaining bronze trhophies.

		if (score >= 5000 && !trophy1Checked && !delayed)
		{
			int earned = PlayerPrefs.GetInt("PlanetTrophy1");

			//Check to see if its unow not already been acheived.
			if (earned == 0)
			{
				PlayerPrefs.SetInt("PlanetTrophy1", 1);
				Instantiate(trophy1Unlock, transform.position, Quaternion.identity);

				delayed = true;
				StartCoroutine(TrophyDelay());
			}

			trophy1Checked = true;
		}

		if (score >= 10000 && !trophy2Checked && !delayed)
		{
			int earned = PlayerPrefs.GetInt("PlanetTrophy2");
			
			//Check to see if its unow not already been acheived.
			if (earned == 0)
			{				
				PlayerPrefs.SetInt("PlanetTrophy2", 1);
				Instantiate(trophy2Unlock, transform.position, Quaternion.identity);

				delayed = true;
				StartCoroutine(TrophyDelay());
			}
			
			trophy2Checked = true;
		}

		if (score >= 15000 && !trophy3Checked && !delayed)
		{
			int earned = PlayerPrefs.GetInt("PlanetTrophy3");
			
			//Check to see if its unow not already been acheived.
			if (earned == 0)
			{				
				PlayerPrefs.SetInt("PlanetTrophy3", 1);
				Instantiate(trophy3Unlock, transform.position, Quaternion.identity);

				delayed = true;
				StartCoroutine(TrophyDelay());
			}
			
			trophy3Checked = true;
		}

		//Check trophy 4 with bool from within score update.

		if (trophy4CheckCall && !trophy4Checked && !delayed)
		{
			int earned = PlayerPrefs.GetInt("PlanetTrophy4");
			
			if (earned == 0)
			{				
				PlayerPrefs.SetInt("PlanetTrophy4", 1);
				Instantiate(trophy4Unlock, transform.position, Quaternion.identity);
				
				delayed = true;
				StartCoroutine(TrophyDelay());
			}
			
			trophy4Checked = true;
		}

		//GAme over play
		if (gameOverOn)
		{
			GameOver();

			// Blocks the Escape path from calling GameOver a second time.
			backButtonPressed = true;

			gameOverOn = false;//Turn off with rest of strand.

		}
	}

	IEnumerator TrophyDelay()
	{
		yield return new WaitForSeconds(4);

		delayed = false;
	}

	/// <summary>
	/// Each type runs its steps as a timed sequence. Types 3 and 4 last 0.75 + 1.5 + 1.5 = 3.75 s
	/// in total, just inside the 4-second gap between rolls. gameActive is tested only when a
	/// branch is entered, so a branch already past its test still issues its remaining steps after
	/// game over.
	/// </summary>
	IEnumerator Anim2Trig  (int type)
	{
		if (type == 1 && gameActive)
		{
			Barrier1.stateChange = 2;

			yield return new WaitForSeconds (0.25f);

			Barrier4.stateChange = 2;

			yield return new WaitForSeconds (0.5f);
			
			PlanetFlash4.flashIsCalled = true;
			
			Bar1Trig(true, 3, 4, 10, 2);//Animate the barrier door.			
			
			Barrier4.stateChange = 3;
			
			yield return new WaitForSeconds (2.25f);
			
			Bar1Trig(false, 1, 1, 6, 1);
			
			Barrier4.stateChange = 1;
		}
		
		if (type == 2 && gameActive)
		{
			Barrier1.stateChange = 2;
			
			yield return new WaitForSeconds (0.375f);
			
			Barrier4.stateChange = 2;

			yield return new WaitForSeconds (0.375f);

			PlanetFlash5.flashIsCalled = true;
			
			Barrier1.stateChange = 3;
			
			Bar4Trig(true, 3, 2, 10, 2);//Animate the barrier door.	
			
			yield return new WaitForSeconds (2.25f);
			
			Barrier1.stateChange = 1;

			Bar4Trig(false, 1, 5, 6, 1);
		}


		if (type == 3 && gameActive)
		{
			Barrier1.stateChange = 2;
			
			yield return new WaitForSeconds (0.25f);
			
			Barrier4.stateChange = 2;
			
			rolledNumber = (int)(Mathf.Floor(UnityEngine.Random.Range(1.0f,2.9999f)));
			
			yield return new WaitForSeconds (0.5f);
			
			if (rolledNumber == 1 && gameActive)
			{
				PlanetFlash4.flashIsCalled = true;
				
				Bar1Trig(true, 3, 4, 10, 2);//Animate the barrier door.							

				Barrier4.stateChange = 3;
				
				yield return new WaitForSeconds(1.5f);//Duration
				
				PlanetFlash1.flashIsCalled = true;
				PlanetFlash3.flashIsCalled = true;
				
				Bar1Trig(true, 3, 3, 10, 2);//Animates barrier 1 to middle.
			
				yield return new WaitForSeconds(0.5f);

				Bar4Trig(true, 3, 3, 10, 2);//Animates barrier 4 to middle.

				yield return new WaitForSeconds(1);//Duration
				
				Bar1Trig(false, 1, 1, 6, 1);
				Bar4Trig(false, 1, 5, 6, 1);
			}
			
			if (rolledNumber == 2 && gameActive)
			{
				PlanetFlash5.flashIsCalled = true;
				
				Bar4Trig(true, 3, 2, 10, 2);//Animate the barrier door.
				
				Barrier1.stateChange = 3;
				
				yield return new WaitForSeconds(1.5f);//Duration
				
				PlanetFlash1.flashIsCalled = true;
				PlanetFlash3.flashIsCalled = true;
				
				Bar4Trig(true, 3, 3, 10, 2);//Animates barrier 4 to middle.
				
				yield return new WaitForSeconds(0.5f);
				
				Bar1Trig(true, 3, 3, 10, 2);//Animates barrier 1 to middle.
				
				yield return new WaitForSeconds(1);//Duration
				
				Bar1Trig(false, 1, 1, 6, 1);
				Bar4Trig(false, 1, 5, 6, 1);
			}
		}


		if (type == 4 && gameActive)
		{
			Barrier1.stateChange = 2;
			
			yield return new WaitForSeconds (0.25f);
			
			Barrier4.stateChange = 2;
			
			rolledNumber = (int)(Mathf.Floor(UnityEngine.Random.Range(1.0f,2.9999f)));
			
			yield return new WaitForSeconds (0.5f);
			
			if (rolledNumber == 1 && gameActive)
			{
				PlanetFlash4.flashIsCalled = true;
				
				Bar1Trig(true, 3, 4, 10, 2);//Animate the barrier door.							
				
				Barrier4.stateChange = 3;
				
				yield return new WaitForSeconds(1.5f);//Duration
				
				PlanetFlash1.flashIsCalled = true;
				PlanetFlash3.flashIsCalled = true;


				Bar1Trig(true, 3, 3, 5, 2);//Animates barrier 1 to middle.

				Bar4Trig(true, 3, 3, 5, 2);//Animates barrier 4 to middle.
		
				yield return new WaitForSeconds(1.5f);
				
				Bar1Trig(false, 1, 1, 6, 1);
				Bar4Trig(false, 1, 5, 6, 1);
			}
			
			if (rolledNumber == 2 && gameActive)
			{
				PlanetFlash5.flashIsCalled = true;
				
				Bar4Trig(true, 3, 2, 10, 2);//Animate the barrier door.
				
				Barrier1.stateChange = 3;
				
				yield return new WaitForSeconds(1.5f);//Duration
				
				PlanetFlash1.flashIsCalled = true;
				PlanetFlash3.flashIsCalled = true;
				
				Bar1Trig(true, 3, 3, 5, 2);//Animates barrier 1 to middle.
				Bar4Trig(true, 3, 3, 5, 2);//Animates barrier 4 to middle.

				yield return new WaitForSeconds(1.5f);
				
				Bar1Trig(false, 1, 1, 6, 1);
				Bar4Trig(false, 1, 5, 6, 1);
			}
		}

	}
	
	IEnumerator Anim3Trig  (int type)
	{
		if (type == 1 && gameActive)
		{
			Barrier1.stateChange = 2;
			
			yield return new WaitForSeconds (0.25f);
			
			Barrier4.stateChange = 2;
			
			yield return new WaitForSeconds (0.5f);
			
			PlanetFlash1.flashIsCalled = true;
			PlanetFlash3.flashIsCalled = true;
			
			
			Bar1Trig(true, 3, 3, 10, 2);//Animates barrier 1 to middle.
			Bar4Trig(true, 3, 3, 10, 2);//Animates barrier 4 to middle.
			
			yield return new WaitForSeconds(2.25f);//Duration
			
			Bar1Trig(false, 1, 1, 6, 1);
			Bar4Trig(false, 1, 5, 6, 1);
		}
		
		
		if (type == 2 && gameActive)
		{
			Barrier1.stateChange = 2;
			
			yield return new WaitForSeconds (0.25f);
			
			Barrier4.stateChange = 2;
			
			yield return new WaitForSeconds (0.5f);
			
			PlanetFlash1.flashIsCalled = true;
			PlanetFlash3.flashIsCalled = true;
			
			Bar1Trig(true, 3, 3, 10, 2);//Animates barrier 1 to middle.
			Bar4Trig(true, 3, 3, 10, 2);//Animates barrier 4 to middle.
			
			rolledSubNumber = (int)(Mathf.Floor(UnityEngine.Random.Range(1.0f,2.9999f)));
			
			yield return new WaitForSeconds(1.5f);
			
			if (rolledSubNumber == 1 && gameActive)
			{
				PlanetFlash2.flashIsCalled = true;
				PlanetFlash3.flashIsCalled = true;
				
				Bar1Trig(true, 3, 1, 10, 2);//Animates barrier 1 to sub location.

				yield return new WaitForSeconds(0.5f);

				Bar4Trig(true, 3, 2, 10, 2);//Animates barrier 4 to sub location.

				yield return new WaitForSeconds(1);
				
				Bar1Trig(false, 1, 1, 6, 1);
				Bar4Trig(false, 1, 5, 6, 1);
			}
			
			if (rolledSubNumber == 2 && gameActive)
			{
				PlanetFlash1.flashIsCalled = true;
				PlanetFlash2.flashIsCalled = true;
				
				Bar4Trig(true, 3, 5, 10, 2);//Animates barrier 4 to sub location.
				
				yield return new WaitForSeconds(0.5f);
				
				Bar1Trig(true, 3, 4, 10, 2);//Animates barrier 1 to sub location.
				
				yield return new WaitForSeconds(1);
				
				Bar1Trig(false, 1, 1, 6, 1);
				Bar4Trig(false, 1, 5, 6, 1);
			}
		}

		if (type == 3 && gameActive)
		{
			Barrier1.stateChange = 2;
			
			yield return new WaitForSeconds (0.25f);
			
			Barrier4.stateChange = 2;
			
			yield return new WaitForSeconds (0.5f);
			
			PlanetFlash1.flashIsCalled = true;
			PlanetFlash3.flashIsCalled = true;
			
			Bar1Trig(true, 3, 3, 10, 2);//Animates barrier 1 to middle.
			Bar4Trig(true, 3, 3, 10, 2);//Animates barrier 4 to middle.
			
			rolledSubNumber = (int)(Mathf.Floor(UnityEngine.Random.Range(1.0f,2.9999f)));
			
			yield return new WaitForSeconds(1.5f);
			
			if (rolledSubNumber == 1 && gameActive)
			{
				PlanetFlash2.flashIsCalled = true;
				PlanetFlash3.flashIsCalled = true;
				
				Bar1Trig(true, 3, 1, 5, 2);//Animates barrier 1 to sub location.
				Bar4Trig(true, 3, 2, 5, 2);//Animates barrier 4 to sub location.

				yield return new WaitForSeconds(1.5f);
				
				Bar1Trig(false, 1, 1, 6, 1);
				Bar4Trig(false, 1, 5, 6, 1);
			}
			
			if (rolledSubNumber == 2 && gameActive)
			{
				PlanetFlash1.flashIsCalled = true;
				PlanetFlash2.flashIsCalled = true;
				
				Bar1Trig(true, 3, 4, 5, 2);//Animates barrier 1 to sub location.
				Bar4Trig(true, 3, 5, 5, 2);//Animates barrier 4 to sub location.

				yield return new WaitForSeconds(1.5f);
				
				Bar1Trig(false, 1, 1, 6, 1);
				Bar4Trig(false, 1, 5, 6, 1);
			}
		}


		if (type == 4 && gameActive)
		{
			// This pattern runs about 7.25 seconds, not the 3.75 of the others, so pushing the
			// next roll 4 seconds later gives it an 8-second slot before another pattern starts.
			offset+=4;
			
			Barrier1.stateChange = 2;
			
			yield return new WaitForSeconds (0.25f);
			
			Barrier4.stateChange = 2;
			
			yield return new WaitForSeconds (0.5f);
			
			PlanetFlash1.flashIsCalled = true;
			PlanetFlash3.flashIsCalled = true;
			
			Bar1Trig(true, 3, 3, 10, 2);//Animates barrier 1 to middle.
			Bar4Trig(true, 3, 3, 10, 2);//Animates barrier 4 to middle.
	
			rolledNumber = (int)(Mathf.Floor(UnityEngine.Random.Range(1.0f,2.9999f)));
			rolledSubNumber = (int)(Mathf.Floor(UnityEngine.Random.Range(1.0f,2.9999f)));
			
			yield return new WaitForSeconds(1.5f);
			
			if (rolledNumber == 1 && gameActive)
			{
				PlanetFlash2.flashIsCalled = true;
				PlanetFlash3.flashIsCalled = true;
				
				if (rolledSubNumber == 1 && gameActive)
				{
					Bar1Trig(true, 3, 1, 5, 2);//Animates barrier 1 to sub location.
					Bar4Trig(true, 3, 2, 5, 2);//Animates barrier 4 to sub location.

					yield return new WaitForSeconds(2);
					
					PlanetFlash1.flashIsCalled = true;
					PlanetFlash2.flashIsCalled = true;
					
					Bar1Trig(true, 3, 4, 5, 2);//Animates barrier 1 to sub location.
					Bar4Trig(true, 3, 5, 5, 2);//Animates barrier 4 to sub location.

					yield return new WaitForSeconds(3);
					
					Bar1Trig(false, 1, 1, 6, 1);
					Bar4Trig(false, 1, 5, 6, 1);
				}				
				
				if (rolledSubNumber == 2 && gameActive)
				{
					Bar1Trig(true, 3, 1, 10, 2);//Animates barrier 1 to sub location.

					yield return new WaitForSeconds(0.5f);

					Bar4Trig(true, 3, 2, 10, 2);//Animates barrier 4 to sub location.

					yield return new WaitForSeconds(1.5f);
					
					PlanetFlash1.flashIsCalled = true;
					PlanetFlash2.flashIsCalled = true;
					
					Bar1Trig(true, 3, 4, 5, 2);//Animates barrier 1 to sub location.
					Bar4Trig(true, 3, 5, 5, 2);//Animates barrier 4 to sub location.

					yield return new WaitForSeconds(3);
					
					Bar1Trig(false, 1, 1, 6, 1);
					Bar4Trig(false, 1, 5, 6, 1);
				}
			}
			
			if (rolledNumber == 2 && gameActive)
			{
				PlanetFlash1.flashIsCalled = true;
				PlanetFlash2.flashIsCalled = true;
				
				if (rolledSubNumber == 1 && gameActive)
				{
					Bar1Trig(true, 3, 4, 5, 2);//Animates barrier 1 to sub location.
					Bar4Trig(true, 3, 5, 5, 2);//Animates barrier 4 to sub location.
				
					yield return new WaitForSeconds(2);
					
					PlanetFlash2.flashIsCalled = true;
					PlanetFlash3.flashIsCalled = true;

					Bar1Trig(true, 3, 1, 5, 2);//Animates barrier 1 to sub location.
					Bar4Trig(true, 3, 2, 5, 2);//Animates barrier 4 to sub up location.
					
					yield return new WaitForSeconds(3);
					
					Bar1Trig(false, 1, 1, 6, 1);
					Bar4Trig(false, 1, 5, 6, 1);
				}				
				
				if (rolledSubNumber == 2 && gameActive)
				{
					Bar4Trig(true, 3, 5, 10, 2);//Animates barrier 4 to sub down location.

					yield return new WaitForSeconds(0.5f);

					Bar1Trig(true, 3, 4, 10, 2);//Animates barrier 1 to sub up location.
					
					yield return new WaitForSeconds(1.5f);
					
					PlanetFlash2.flashIsCalled = true;
					PlanetFlash3.flashIsCalled = true;
					
					Bar1Trig(true, 3, 1, 5, 2);//Animates barrier 1 to sub location.
					Bar4Trig(true, 3, 2, 5, 2);//Animates barrier 4 to sub up location.
					
					yield return new WaitForSeconds(3);
					
					Bar1Trig(false, 1, 1, 6, 1);
					Bar4Trig(false, 1, 5, 6, 1);
				}

			}
		}	
	}

	IEnumerator Anim4Trig  ()
	{
		Barrier2.stateChange = 2;
		Barrier3.stateChange = 2;
		
		yield return new WaitForSeconds (0.375f);
		
		Barrier1.stateChange = 2;
		Barrier4.stateChange = 2;
		
		yield return new WaitForSeconds (0.375f);
		
		PlanetFlash6.flashIsCalled = true;
		PlanetFlash7.flashIsCalled = true;
		PlanetFlash8.flashIsCalled = true;
		PlanetFlash9.flashIsCalled = true;
		
		Bar1Trig(true, 3, 2, 2.5f, 2);//Animates barrier 1.
		Bar2Trig(true, 3, 2, 2.5f, 2);//Animates barrier 2.
		Bar3Trig(true, 3, 3, 2.5f, 2);//Animates barrier 3.
		Bar4Trig(true, 3, 4, 2.5f, 2);//Animates barrier 4.
		
		yield return new WaitForSeconds (1);
		
		Bar2Trig(true, 3, 3, 5, 2);//Animates barrier 2.
		Bar3Trig(true, 3, 2, 5, 2);//Animates barrier 3.
		
		yield return new WaitForSeconds (1.25f);
		
		Bar1Trig(false, 1, 1, 6, 1);
		Bar2Trig(false, 1, 1, 6, 1);
		Bar3Trig(false, 1, 1, 6, 1);
		Bar4Trig(false, 1, 5, 6, 1);
	}
	
	//Event handlers for doors, specifically just handles the glue of all the persoanlized params for cleanliness, as doors are set up in this skrpt in the dice func.

	//Bars 1, orientation left to right, general function start

	public void Bar1Trig (bool delay, int state, int position, float speed, int movement)
	{	
		Barrier1.delayIsOn = delay;
		Barrier1.stateChange = state;
		Barrier1.animPosition = position;
		// Speed is scaled by the multiplier at the moment of the call, so it rises with each
		// level-up. For example, 10 at multiplier 1.5 gives 15. The fields are static, so every
		// Barrier1 sees the change.
		Barrier1.speedMultiplier = speed*multiplier;
		Barrier1.movementType = movement;
	}

	//Bars 2

	public void Bar2Trig (bool delay, int state, int position, float speed, int movement)
	{	
		Barrier2.delayIsOn = delay;
		Barrier2.stateChange = state;
		Barrier2.animPosition = position;
		Barrier2.speedMultiplier = speed*multiplier;
		Barrier2.movementType = movement;
	}

	//Bars 3

	public void Bar3Trig (bool delay, int state, int position, float speed, int movement)
	{
		Barrier3.delayIsOn = delay;
		Barrier3.stateChange = state;
		Barrier3.animPosition = position;
		Barrier3.speedMultiplier = speed*multiplier;
		Barrier3.movementType = movement;
	}

	//Bars 4

	public void Bar4Trig (bool delay, int state, int position, float speed, int movement)
	{
		Barrier4.delayIsOn = delay;
		Barrier4.stateChange = state;
		Barrier4.animPosition = position;
		Barrier4.speedMultiplier = speed*multiplier;
		Barrier4.movementType = movement;
	}	

	public void GameOver ()
	{
		//Score setting start.
		PlayerPrefs.SetInt("PlanetEndScore", score);
		//Score setting end.
		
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
		
		Barrier1.lerpType = 2;
		Barrier2.lerpType = 2;
		Barrier3.lerpType = 2;
		Barrier4.lerpType = 2;

		// Stops mainTimer, so no further dice steps or rolls start after game over.
		timerLocked = true;

		audio.Stop();

		BlackAlpha.alphaType = 2;

		GameOverTitleText.alphaType = 1;

		gameActive = false;

		PlanetArrowSpawner.spawnType = 1;//Sends any arrows to the end spawn lerp.
	
		EdgeLeft.alphaType = 1;
		EdgeRight.alphaType = 1;
		
		audio.PlayOneShot(gameOverSound);

		PlanetGetScore.getScore = true;
		//Damping of score behaviour.

		multiplier = 1.3f;
		
		scoreTextActive = false;

		// Set here, together with gameActive above, so that Update banks no more near-miss points
		// after game over.
		prefsLocked = true;

		ScreenShake.shake = 0.5f;
		
		StartCoroutine (FaderPaused());		//This is used to start everything up agian post game over, to move all items shut and retract.

		StartCoroutine(PlanetTimerDelay());
		
		NextLabelCount();
		
		// Called after NextLabelCount, so the next goal reflects trophies unlocked during this
		// round.
		lastScore.text = "Last: " + score + " points";

		MenuButtonCollider.pressActiveDelay = true;
		RetryButtonCollider.pressActiveDelay = true;

		CheckScore();
	}

	public void CheckScore ()
	{
		//Score comparison start.
		int tiltHighScore = PlayerPrefs.GetInt ("PlanetTiltHighScore");
		int touchHighScore = PlayerPrefs.GetInt ("PlanetTouchHighScore");
		
		
		// Only 1 and 2 are handled. With any other value the best-score text is left unchanged and
		// no high score is saved. Tilt and touch keep separate records.
		int playerChoiceNumber = PlayerPrefs.GetInt ("ControlType");//Used to compare better score, based on type used playing.
		
		switch (playerChoiceNumber)
		{
		case 1:
			bestScore.text = "Best: " + tiltHighScore + " pts";
		
			if (score > tiltHighScore)
			{
				// The popup appears 2 s later, and the new record is saved straight away.
				StartCoroutine(NewBest());
				
				PlayerPrefs.SetInt("PlanetTiltHighScore", score);
				bestScore.text = "Best: " + score + " pts";
			}
			
			break;
			
		case 2:
			bestScore.text = "Best: " + touchHighScore + " pts";
		
			if (score > touchHighScore)
			{
				StartCoroutine(NewBest());

				PlayerPrefs.SetInt("PlanetTouchHighScore", score);
				bestScore.text = "Best: " + score + " pts";
			}
				
			break;
		}

		//Score comparison end.
	}

	IEnumerator NewBest()
	{
		yield return new WaitForSeconds(2);

		Instantiate(newBest, transform.position, Quaternion.identity);
		
		ScreenShake.shake = 0.5f;
	}

	IEnumerator PlanetTimerDelay()
	{
		//Wait clock for timer.
		yield return new WaitForSeconds(1);
		
		PlanetTimer.alphaOff = true;
		// Moves the text off screen along x only, keeping its y and z.
		bestTimeGameText.transform.position = new Vector3 (20, bestTimeGameText.transform.position.y, bestTimeGameText.transform.position.z);//Setting it's pos off ensures it does not appeat during gap agian, or count towards gameOver.
		multiText.transform.position = new Vector3 (20, multiText.transform.position.y, multiText.transform.position.z);//Setting it's pos off ensures it does not appeat during gap agian, or count towards gameOver.
	}
	
	public void NextLabelCount()
	{
		int label1InGame = PlayerPrefs.GetInt ("PlanetTrophy1");
		int label2InGame = PlayerPrefs.GetInt ("PlanetTrophy2");
		int label3InGame = PlayerPrefs.GetInt ("PlanetTrophy3");
		int label4InGame = PlayerPrefs.GetInt ("PlanetTrophy4");
		
		// Trophies 1-3 are stored as 0 or 1, so the sum runs 0 to 3 and counts how many are held,
		// not which ones. Trophy 4 is named as the next goal only once all three are held.
		int gatheredNumbers = (label1InGame + label2InGame + label3InGame);
		
		switch (gatheredNumbers)
		{
		case 0:
			nextLabel.text = "Score 5,000!";
			break;
			
		case 1:
			nextLabel.text = "Rack up 10,000!";
			break;
			
		case 2:
			nextLabel.text = "Break 15,000!";
			break;
		}

		//Trigger and contained on last label.
		if (gatheredNumbers == 3 && label4InGame == 0)
		{
			nextLabel.text = "5-second near-miss";
		}
		
		//All labels obtained so make simple statement.
		else if (gatheredNumbers == 3 && label4InGame == 1)
			nextLabel.text = "All labels got!";
	}

	//Event Handling
	//=======================	
	//FaderPaused.

	IEnumerator FaderPaused()
	{
		// The three waits add up to 1 s. FaderDelay then opens touch and retry 0.5 s later, 1.5 s
		// after game over.
		Fader.faderPaused = true;

		yield return new WaitForSeconds(0.25f);

		yield return new WaitForSeconds(0.25f);
	
		yield return new WaitForSeconds(0.5f);
		
		Fader.faderPaused = false;
		Fader.faderLocked = true;			
		StartCoroutine(FaderDelay());
		
		PlanetTimeAndScore.lerpType = 1;
		Floor.scaleType = 2;
		GoRight.lerpType = 1;
		GOLeft.lerpType = 1;
	}

	IEnumerator FaderDelay()
	{
		yield return new WaitForSeconds(0.5f);
		
		Fader.faderLocked = false;
		Fader.touchActive = true;
		Fader.retrySwipeActive = true;
	}

	void Main () 
	{
		planetTimer = GetComponent<PlanetTimer>();
		fader = GetComponent<Fader>();
		flash1 = GetComponent<PlanetFlash1>();
		flash2 = GetComponent<PlanetFlash2>();
		flash3 = GetComponent<PlanetFlash3>();
		flash4 = GetComponent<PlanetFlash4>();
		flash5 = GetComponent<PlanetFlash5>();
		flash6 = GetComponent<PlanetFlash6>();
		flash7 = GetComponent<PlanetFlash7>();
		flash8 = GetComponent<PlanetFlash8>();
		flash9 = GetComponent<PlanetFlash9>();
		bar1 = GetComponent<Barrier1>();
		bar2 = GetComponent<Barrier2>();
		bar3 = GetComponent<Barrier3>();
		bar4 = GetComponent<Barrier4>();
		bar1Ext = GetComponent<Barrier1Ext>();
		bar4Ext = GetComponent<Barrier4Ext>();
		spectrumAnalyzer = GetComponent<SpectrumAnalyzer>();
		spectrumBlockPlanet = GetComponent<SpectrumBlockPlanet>();
		gameOverTitleText = GetComponent<GameOverTitleText>();
		planetGetScore = GetComponent<PlanetGetScore>();
		backdrop = GetComponent<BackDrop>();
		multiColor = GetComponent<MultiColor>();
		blackAlpha = GetComponent<BlackAlpha>();
		goRight = GetComponent<GoRight>();
		goLeft = GetComponent<GOLeft>();
		planetTimeAndScore = GetComponent<PlanetTimeAndScore>();
		planetBestScore = GetComponent<PlanetBestScore>();
		planetBestScore2 = GetComponent<PlanetBestScore2>();
		floor = GetComponent<Floor>();
		planetArrowSpawner = GetComponent<PlanetArrowSpawner>();
		edgeLeft = GetComponent<EdgeLeft>();
		edgeRight = GetComponent<EdgeRight>();
		planetNearText = GetComponent<PlanetNearText>();
		planetMultiplierCounts = GetComponent<PlanetMultiplierCounts>();
		nearText = GetComponent<NearText>();
		nearMovingText = GetComponent<NearMovingText>();
		nearMiss1 = GetComponent<NearMiss1>();
		nearMiss2 = GetComponent<NearMiss2>();
		nearMiss3 = GetComponent<NearMiss3>();
		nearMiss4 = GetComponent<NearMiss4>();
		planetScoreColor = GetComponent<PlanetScoreColor>();
		screenShake = GetComponent<ScreenShake>();
		retryButtonCollider = GetComponent<RetryButtonCollider>();
		menuButtonCollider = GetComponent<MenuButtonCollider>();
	}
}
