/*
 * Plays a timed tutorial script: after a 0.25 s lock, a clock advances through numbered steps in
 * order. Each step sets the tutorialText message and writes static command fields on Barrier1 to
 * Barrier4, TutorialFader, the Line classes and TutorialFlash1 and TutorialFlash2, which those
 * classes read. Two coroutines stagger some of the commands, and the script ends by loading the
 * scene named fadeout at 48 s. While nearActive is set, the score rises on every frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class TutorialEventHandler : MonoBehaviour
{
	public GameObject tempScoreText;
	[NonSerialized]
	public static float multiplier;
	[NonSerialized]
	public static bool nearActive;
	[NonSerialized]
	public static int tempScore;
	public TextMesh tutorialText;
	public AudioClip gameOverSound;
	public TutorialTimer tutorialTimer;
	public Barrier1 bar1;
	public Barrier2 bar2;
	public Barrier3 bar3;
	public Barrier4 bar4;
	public SpectrumAnalyzer spectrumAnalyzer;
	public SpectrumBlockFadeOut spectrumBlockFadeOut;
	public NearText nearText;
	public TutorialNearMiss tutorialNearMiss;
	public TutorialFlash1 tutorialFlash1;
	public TutorialFlash2 tutorialFlash2;
	public TutorialFader tutorialFader;
	public TimeAndScore timeAndScore;
	public LineBarriers lineBarriers;
	public LineRedZone lineRedZone;
	public LineFader lineFader;
	public LineActive lineActive;
	public LineInactive lineInactive;
	public TextMesh scoreText;
	public TextMesh multiText;
	/// <summary>
	/// Seconds since the start lock lifted; every step time is measured on this clock.
	/// </summary>
	private float mainTimer;
	private float timerDelta;
	private int score;
	private float booster = 2;
	private bool timerLocked;
	/// <summary>
	/// Index of the next step; each step checks both its time and this index, then increments it,
	/// so each step fires once and in order.
	/// </summary>
	private int timeStep;
	public bool audioOn;
	[NonSerialized]
	public static bool gameActive;

	public virtual void Start()
	{
		timerLocked = true;
		nearActive = false;
		scoreText.text = "Score: 0";
		audioOn = false;
		// The clock stays locked until timerDelay ends 0.25 s later.
		StartCoroutine_Auto(timerDelay());
		timeStep = 0;
		multiplier = 1;
		gameActive = true;
	}

	public virtual IEnumerator timerDelay()
	{
		yield return new WaitForSeconds(0.25f);
		timerLocked = false;
		audioOn = true;
	}

	public virtual void Update()
	{
		if (!timerLocked)
		{
			mainTimer += Time.deltaTime;
			// Truncates to hundredths, for example 12.3456 becomes 12.34.
			timerDelta = Mathf.Floor(mainTimer * 100) / 100;
		}
		if (audioOn)
		{
			// audioOn is a one-shot set by timerDelay, so the clip plays once and NearText is told
			// once.
			NearText.audioOn = true;
			audio.Play();
			audioOn = false;
		}
		// The checks run in sequence, so a long frame that passes several thresholds fires each
		// due step in order within that one Update.
		if (mainTimer >= 4f && timeStep == 0)
		{
			tutorialText.text = "This is your fader";
			LineFader.alphaOn = true;
			timeStep++;
		}
		if (mainTimer >= 6f && timeStep == 1)
		{
			tutorialText.text = "Respect it. Love it.";
			LineFader.alphaOn = true;
			timeStep++;
		}
		if (mainTimer >= 8f && timeStep == 2)
		{
			tutorialText.text = "It moves left and......right";
			LineFader.alphaOn = false;
			TutorialFader.lerpType = 2;
			timeStep++;
		}
		if (mainTimer >= 10f && timeStep == 3)
		{
			TutorialFader.lerpType = 3;
			timeStep++;
		}
		if (mainTimer >= 12f && timeStep == 4)
		{
			TutorialFader.lerpType = 1;
			timeStep++;
		}
		if (mainTimer >= 13.75f && timeStep == 5)
		{
			// BarrierLerps slides the four barriers in 0.5 s apart, so the last one starts at
			// 15.25 s.
			tutorialText.text = "These are barriers";
			StartCoroutine_Auto(BarrierLerps());
			timeStep++;
		}
		if (mainTimer >= 16f && timeStep == 6)
		{
			tutorialText.text = "Turning on...";
			LineInactive.alphaOn = true;
			Barrier1.stateChange = 2;
			timeStep++;
		}
		if (mainTimer >= 18f && timeStep == 7)
		{
			tutorialText.text = "Active barrier = Lose. End. Fin.";
			LineInactive.alphaOn = false;
			LineActive.alphaOn = true;
			Barrier1.stateChange = 3;
			TutorialFlash1.flashIsCalled = true;
			timeStep++;
		}
		if (mainTimer >= 22f && timeStep == 8)
		{
			tutorialText.text = "Danger zones = bad vibes";
			LineActive.alphaOn = false;
			LineRedZone.alphaOn = true;
			timeStep++;
		}
		if (mainTimer >= 26f && timeStep == 9)
		{
			tutorialText.text = "Avoid that stuff";
			LineRedZone.alphaOn = false;
			TutorialFlash1.alphaOn = true;
			TutorialFader.lerpType = 3;
			// Gives Barrier1 a delayed move with animPosition 4, speed 10 × multiplier and
			// movement 2.
			Bar1Trig(true, 4, 10, 2);
			timeStep++;
		}
		if (mainTimer >= 29f && timeStep == 10)
		{
			Barrier1.stateChange = 1;
			Bar1Trig(false, 1, 10, 1);
			timeStep++;
		}
		if (mainTimer >= 30f && timeStep == 11)
		{
			// Anim2 runs alongside the timeline, which keeps advancing.
			StartCoroutine_Auto(Anim2());
			timeStep++;
		}
		if (mainTimer >= 31f && timeStep == 12)
		{
			tutorialText.text = "Survive to score points";
			TutorialFader.lerpType = 2;
			timeStep++;
		}
		if (mainTimer >= 35.5f && timeStep == 13)
		{
			tutorialText.text = "Near-miss to rack 'em up";
			TutorialFader.lerpType = 4;
			timeStep++;
		}
		if (mainTimer >= 39f && timeStep == 14)
		{
			Bar4Trig(false, 1, 5, 6, 1);
			timeStep++;
		}
		if (mainTimer >= 40f && timeStep == 15)
		{
			tutorialText.text = "Can you beat FadeOut? Good luck!";
			Barrier1.lerpType = 2;
			Barrier2.lerpType = 2;
			Barrier3.lerpType = 2;
			Barrier4.lerpType = 2;
			TutorialFader.lerpType = 5;
			timeStep++;
		}
		if (mainTimer >= 44f && timeStep == 16)
		{
			tutorialText.text = "Onto the show...";
			timeStep++;
		}
		if (mainTimer >= 48f && timeStep == 17)
		{
			// timeStep is not advanced here, so this check passes on every frame from 48 s until
			// the scene changes.
			Application.LoadLevel("fadeout");
		}
		if (nearActive)
		{
			// Adds multiplier on each frame, and the int cast drops the fraction every time: with
			// 1.5 the score goes from 0 to 1, 2, 3.
			score = (int)(score + multiplier);
		}
	}

	public virtual IEnumerator BarrierLerps()
	{
		Barrier1.lerpType = 1;
		yield return new WaitForSeconds(0.5f);
		Barrier2.lerpType = 1;
		yield return new WaitForSeconds(0.5f);
		Barrier3.lerpType = 1;
		yield return new WaitForSeconds(0.5f);
		Barrier4.lerpType = 1;
	}

	/// <summary>
	/// Sets Barrier4 stateChange 2 at once, then after 0.75 s fires TutorialFlash2 and a delayed
	/// Bar4Trig with state 3, animPosition 2, speed 10 and movement 2.
	/// </summary>
	public virtual IEnumerator Anim2()
	{
		Barrier4.stateChange = 2;
		yield return new WaitForSeconds(0.75f);
		TutorialFlash2.flashIsCalled = true;
		Bar4Trig(true, 3, 2, 10, 2);
	}

	public virtual void Bar1Trig(bool delay, int position, float speed, int movement)
	{
		// Unlike the other three, Bar1Trig sends no stateChange; each one scales speed by
		// multiplier, which Start sets to 1, so a speed of 10 stays 10.
		Barrier1.delayIsOn = delay;
		Barrier1.animPosition = position;
		Barrier1.speedMultiplier = speed * multiplier;
		Barrier1.movementType = movement;
	}

	public virtual void Bar2Trig(bool delay, int state, int position, float speed, int movement)
	{
		Barrier2.delayIsOn = delay;
		Barrier2.stateChange = state;
		Barrier2.animPosition = position;
		Barrier2.speedMultiplier = speed * multiplier;
		Barrier2.movementType = movement;
	}

	public virtual void Bar3Trig(bool delay, int state, int position, float speed, int movement)
	{
		Barrier3.delayIsOn = delay;
		Barrier3.stateChange = state;
		Barrier3.animPosition = position;
		Barrier3.speedMultiplier = speed * multiplier;
		Barrier3.movementType = movement;
	}

	public virtual void Bar4Trig(bool delay, int state, int position, float speed, int movement)
	{
		Barrier4.delayIsOn = delay;
		Barrier4.stateChange = state;
		Barrier4.animPosition = position;
		Barrier4.speedMultiplier = speed * multiplier;
		Barrier4.movementType = movement;
	}

	public virtual void Main()
	{
		// Overwrites the inspector references with components on this GameObject; any that are not
		// found become null.
		tutorialTimer = (TutorialTimer)gameObject.GetComponent(typeof(TutorialTimer));
		bar1 = (Barrier1)gameObject.GetComponent(typeof(Barrier1));
		bar2 = (Barrier2)gameObject.GetComponent(typeof(Barrier2));
		bar3 = (Barrier3)gameObject.GetComponent(typeof(Barrier3));
		bar4 = (Barrier4)gameObject.GetComponent(typeof(Barrier4));
		spectrumAnalyzer = (SpectrumAnalyzer)gameObject.GetComponent(typeof(SpectrumAnalyzer));
		spectrumBlockFadeOut = (SpectrumBlockFadeOut)gameObject.GetComponent(typeof(SpectrumBlockFadeOut));
		nearText = (NearText)gameObject.GetComponent(typeof(NearText));
		tutorialNearMiss = (TutorialNearMiss)gameObject.GetComponent(typeof(TutorialNearMiss));
		tutorialFlash1 = (TutorialFlash1)gameObject.GetComponent(typeof(TutorialFlash1));
		tutorialFlash2 = (TutorialFlash2)gameObject.GetComponent(typeof(TutorialFlash2));
		tutorialFader = (TutorialFader)gameObject.GetComponent(typeof(TutorialFader));
		timeAndScore = (TimeAndScore)gameObject.GetComponent(typeof(TimeAndScore));
		lineBarriers = (LineBarriers)gameObject.GetComponent(typeof(LineBarriers));
		lineRedZone = (LineRedZone)gameObject.GetComponent(typeof(LineRedZone));
		lineFader = (LineFader)gameObject.GetComponent(typeof(LineFader));
		lineActive = (LineActive)gameObject.GetComponent(typeof(LineActive));
		lineInactive = (LineInactive)gameObject.GetComponent(typeof(LineInactive));
	}
}
