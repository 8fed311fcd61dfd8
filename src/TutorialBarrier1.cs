/*
 * Runs one tutorial barrier that rests off screen at x -7.875 and is driven each frame by static
 * command fields that other code writes and Update reads and clears. State codes go through
 * ChangeState, which sets the material, the z depth, the sound and NearMiss1.nearActive. Column
 * codes choose an endPos, and a movement code then moves the barrier toward it, but only while
 * movementIsOn is true; delayTime clears that flag and later sets it again. While the barrier is
 * active, touching an object tagged Fader spawns end effects, shakes the screen, sets
 * TutorialEventHandler2.passType and pauses TutorialFader2. The commands are static, so every
 * instance of the class shares them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class TutorialBarrier1 : MonoBehaviour
{
	public TutorialEventHandler2 tutorialEventHandler2;
	public NearMiss1 nearMiss1;
	public TutorialFader2 tutorialFader2;
	public ScreenShake screenShake;
	public GameObject flashActive;
	public GameObject barrierEndFlash1;
	public GameObject barrierEndFlash2;
	public GameObject barrierEndFlash3;
	public GameObject endBarrier1;
	public GameObject endBarrier2;
	public GameObject GameOverText;
	/// <summary>
	/// Holds one of the four codes below; Update maps stateChange values 1 to 4 onto them in the
	/// same order, and the trigger handlers react only while this equals stateActive.
	/// </summary>
	private int state;
	private int stateIdle = 1;
	public Material idleMaterial;
	private int stateInactive = 2;
	public Material inactiveMaterial;
	private int stateActive = 3;
	public Material activeMaterial;
	private int stateBackIdle = 4;
	public Material inactiveMaterial2;
	public Material activeMaterial2;
	private Vector2 endPos;
	/// <summary>
	/// Every TutorialBarrier1 shares these [NonSerialized] statics, and outside code writes them;
	/// Update treats most of them as one-shot and sets each back to 0 after reading it.
	/// </summary>
	[NonSerialized]
	public static int lerpType;
	private float height;
	private bool pulseOne;
	private bool stayOff;
	private bool enterOff;
	private bool constantAlphaOff;
	[NonSerialized]
	public static int alphaType;
	[NonSerialized]
	public static int materialNumber;
	private Vector3 firstPos;
	private Vector3 secondPos;
	[NonSerialized]
	public static int movementType;
	[NonSerialized]
	public static int animPosition;
	[NonSerialized]
	public static int stateChange;
	/// <summary>
	/// Only the static initializer sets 10, and Start does not reset it, so a value written before
	/// a scene reload stays in force.
	/// </summary>
	[NonSerialized]
	public static float speedMultiplier = 10f;
	[NonSerialized]
	public static bool delayIsOn;
	[NonSerialized]
	public static float yieldTime;
	[NonSerialized]
	public static bool triggerOff;
	[NonSerialized]
	public static bool movementIsOn;
	public AudioClip soundInactive;
	public AudioClip soundActive;
	public AudioClip gameOver;

	/// <summary>
	/// Waits off screen at y 8 until lerpType 1 slides it in to its column, x -7.875.
	/// </summary>
	public virtual void Start ()
	{
		firstPos = new Vector3(-7.875f, 8, 0);
		secondPos = new Vector3(-7.875f, 0, 0);
		transform.position = firstPos;
		// The commands are static and outlive a scene load, so a new round starts with none.
		lerpType = 0;
		alphaType = 0;
		stateChange = 0;
		animPosition = 0;
		movementType = 0;
		delayIsOn = false;
		yieldTime = 0.5f;
		constantAlphaOff = false;
		ChangeState(stateIdle);
	}

	/// <summary>
	/// Carries out the handler's commands: each one-shot command is cleared once read.
	/// </summary>
	public virtual void Update ()
	{
		if (delayIsOn)
		{
			// Clearing the flag right after the coroutine starts means each request starts one
			// delayTime; if a second request comes before the first ends, the earlier coroutine
			// still sets movementIsOn true on its own timing.
			StartCoroutine(delayTime());
			delayIsOn = false;
		}

		switch (stateChange)
		{
		case 1:
			stateChange = 0;
			ChangeState(stateIdle);
			break;
		case 2:
			stateChange = 0;
			ChangeState(stateInactive);
			// The pulse: scale y drops from 3 by 0.2 a frame, then snaps to 2.
			height = 3;
			pulseOne = true;
			break;
		case 3:
			stateChange = 0;
			ChangeState(stateActive);
			break;
		case 4:
			stateChange = 0;
			ChangeState(stateBackIdle);
			break;
		}

		// The columns that a move can end in.
		switch (animPosition)
		{
		// endPos keeps its value until another code arrives, so a movement with no new
		// animPosition goes to the last column chosen; codes outside 1 to 5 are neither used nor
		// cleared.
		case 1:
			animPosition = 0;
			endPos = new Vector2(-7.875f, 0);
			break;
		case 2:
			animPosition = 0;
			endPos = new Vector2(-6.875f, 0);
			break;
		case 3:
			animPosition = 0;
			endPos = new Vector2(-2.675f, 0);
			break;
		case 4:
			animPosition = 0;
			endPos = new Vector2(2.675f, 0);
			break;
		case 5:
			animPosition = 0;
			endPos = new Vector2(7.875f, 0);
			break;
		}

		// Nothing moves until delayTime has run once after a delayIsOn.
		if (movementIsOn)
		{
			// Code 1 eases: each frame covers a share deltaTime × speedMultiplier of the gap, so
			// at 1/60 s × 10 ≈ 0.17 a 5-unit gap shrinks to about 4.17. Code 2 moves at a steady
			// speedMultiplier units per second. Both stop on Unity's approximate vector equality,
			// and both write a Vector2, which sets z to 0.
			switch (movementType)
			{
			case 1:
				transform.position = Vector2.Lerp(transform.position, endPos, Time.deltaTime * speedMultiplier);
				if (transform.position == (Vector3)endPos)
					movementType = 0;
				break;
			case 2:
				transform.position = Vector2.MoveTowards(transform.position, endPos, Time.deltaTime * speedMultiplier);
				if (transform.position == (Vector3)endPos)
					movementType = 0;
				break;
			}
		}

		if (pulseOne)
		{
			// The step is per frame, not scaled by deltaTime, so the pulse lasts a set number of
			// frames whatever the frame rate.
			transform.localScale = new Vector3(transform.localScale.x, height, transform.localScale.z);
			height = height - 0.2f;
			if (height < 2.0f)
			{
				transform.localScale = new Vector3(transform.localScale.x, 2.0f, transform.localScale.z);
				pulseOne = false;
			}
		}

		// lerpType 1 slides in from off screen to the column, 2 slides back out.
		if (lerpType == 1)
		{
			// Ignores speedMultiplier and movementIsOn and uses a fixed rate of 10; the easing
			// stops once Unity's approximate Vector3 equality holds.
			transform.position = Vector3.Lerp(transform.position, secondPos, Time.deltaTime * 10);
			if (transform.position == secondPos)
				lerpType = 0;
		} else if (lerpType == 2)
		{
			transform.position = Vector3.Lerp(transform.position, firstPos, Time.deltaTime * 10);
			if (transform.position == firstPos)
				lerpType = 0;
		}

		// alphaType 1 fades the barrier out once, at 5 a second.
		if (alphaType == 1 && !constantAlphaOff)
		{
			// From full opacity this takes 0.2 s; constantAlphaOff then latches, so later frames
			// skip the block until Start clears it.
			Color color = renderer.material.color;
			color.a = Mathf.Clamp(color.a - Time.deltaTime * 5, 0, 1);
			renderer.material.color = color;
			if (color.a == 0)
				constantAlphaOff = true;
		}
	}

	public virtual IEnumerator delayTime()
	{
		// movementIsOn is static, so this holds back the movement of every instance for yieldTime
		// seconds, which is 0.5 after Start.
		movementIsOn = false;
		yield return new WaitForSeconds(yieldTime);
		movementIsOn = true;
	}

	public virtual void ChangeState(int newState)
	{
		// The state is stored before any check, so it changes even when no branch matches; an
		// active request made while TutorialEventHandler2.gameActive is false records active
		// without any change of look, sound or nearActive.
		state = newState;
		if (state == stateIdle)
		{
			renderer.material = idleMaterial;
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 0.5f);
			NearMiss1.nearActive = false;
		}
		if (state == stateActive && TutorialEventHandler2.gameActive)
		{
			// materialNumber 1 takes activeMaterial, 2 and 3 take activeMaterial2, and any other
			// value keeps the current material.
			if (materialNumber == 1)
			{
				renderer.material = activeMaterial;
				transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 0.5f);
			}
			else
			{
				if (materialNumber == 2)
				{
					renderer.material = activeMaterial2;
					transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 0.5f);
				}
				else
				{
					if (materialNumber == 3)
					{
						renderer.material = activeMaterial2;
						transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 0.5f);
					}
				}
			}
			GameObject activeFlash = (GameObject)UnityEngine.Object.Instantiate(flashActive, transform.position, transform.rotation);
			audio.PlayOneShot(soundActive);
			// The active barrier ends with a z scale of 0.75, against the 0.5 that the other
			// states set.
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 0.75f);
			NearMiss1.nearActive = true;
		}
		if (state == stateInactive)
		{
			if (materialNumber == 1)
			{
				renderer.material = inactiveMaterial;
			}
			else
			{
				if (materialNumber == 2)
				{
					renderer.material = inactiveMaterial2;
				}
				else
				{
					if (materialNumber == 3)
					{
						renderer.material = inactiveMaterial2;
					}
				}
			}
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 0.5f);
			audio.PlayOneShot(soundInactive);
			NearMiss1.nearActive = false;
		}
		if (state == stateBackIdle)
		{
			renderer.material = idleMaterial;
			audio.PlayOneShot(soundInactive);
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 0.5f);
			NearMiss1.nearActive = false;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// ChangeState(stateIdle) inside the block makes this check fail afterward, so the
		// game-over effects run at most once for each activation.
		if (other.tag == "Fader" && state == stateActive)
		{
			if (materialNumber == 1)
			{
				UnityEngine.Object.Instantiate(endBarrier1, transform.position, Quaternion.identity);
			}
			else
			{
				if (materialNumber == 2)
				{
					UnityEngine.Object.Instantiate(barrierEndFlash2, transform.position, Quaternion.identity);
					UnityEngine.Object.Instantiate(endBarrier2, transform.position, Quaternion.identity);
				}
				else
				{
					if (materialNumber == 3)
					{
						UnityEngine.Object.Instantiate(barrierEndFlash3, transform.position, Quaternion.identity);
						UnityEngine.Object.Instantiate(endBarrier2, transform.position, Quaternion.identity);
					}
				}
			}
			ScreenShake.shake = 0.3f;
			audio.PlayOneShot(gameOver);
			movementIsOn = false;
			ChangeState(stateIdle);
			TutorialEventHandler2.passType = 1;
			TutorialFader2.faderPaused = true;
		}
	}

	public virtual void OnTriggerStay(Collider other)
	{
		// Enter fires only when an overlap begins, so this catches a barrier that turns active
		// while it already overlaps the Fader.
		if (other.tag == "Fader" && state == stateActive)
		{
			if (materialNumber == 1)
			{
				UnityEngine.Object.Instantiate(endBarrier1, transform.position, Quaternion.identity);
			}
			else
			{
				if (materialNumber == 2)
				{
					UnityEngine.Object.Instantiate(barrierEndFlash2, transform.position, Quaternion.identity);
					UnityEngine.Object.Instantiate(endBarrier2, transform.position, Quaternion.identity);
				}
				else
				{
					if (materialNumber == 3)
					{
						UnityEngine.Object.Instantiate(barrierEndFlash3, transform.position, Quaternion.identity);
						UnityEngine.Object.Instantiate(endBarrier2, transform.position, Quaternion.identity);
					}
				}
			}
			ScreenShake.shake = 0.3f;
			audio.PlayOneShot(gameOver);
			movementIsOn = false;
			ChangeState(stateIdle);
			TutorialEventHandler2.passType = 1;
			TutorialFader2.faderPaused = true;
		}
	}

	public virtual void Main()
	{
		// Replaces the inspector references with components on this same GameObject; GetComponent
		// gives null for any component it does not find there.
		tutorialEventHandler2 = (TutorialEventHandler2)gameObject.GetComponent(typeof(TutorialEventHandler2));
		nearMiss1 = (NearMiss1)gameObject.GetComponent(typeof(NearMiss1));
		tutorialFader2 = (TutorialFader2)gameObject.GetComponent(typeof(TutorialFader2));
		screenShake = (ScreenShake)gameObject.GetComponent(typeof(ScreenShake));
	}
}
