using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;

/// <summary>
/// Tutorial barrier whose material, depth, sound and near-miss flag follow a numbered state: 1
/// idle, 2 inactive, 3 active, 4 back to idle. Touching it while active ends the run.
/// </summary>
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
	[NonSerialized]
	public static int lerpType;
	private float height;
	private bool pulseOne;
	private bool stayOff;
	private bool enterOff;
	private bool constantAlphaOff;
	[NonSerialized]
	public static int alphaType;
	/// <summary>
	/// Static, so one value sets the material for every TutorialBarrier1. 1 uses the first set, 2
	/// and 3 both use the second, and any other value leaves the material as it is.
	/// </summary>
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
	/// Clears movementIsOn for yieldTime seconds, then sets it again. The flag is static, so this
	/// pauses every instance.
	/// </summary>
	public virtual IEnumerator delayTime()
	{
		movementIsOn = false;
		yield return new WaitForSeconds(yieldTime);
		movementIsOn = true;
	}

	/// <summary>
	/// The state is stored before the gameActive check. Asking for state 3 while the game is
	/// inactive skips the visuals, yet the trigger handlers still treat the barrier as active.
	/// </summary>
	public virtual void ChangeState(int newState)
	{
		state = newState;
		if (state == stateIdle)
		{
			renderer.material = idleMaterial;
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 0.5f);
			NearMiss1.nearActive = false;
		}
		if (state == stateActive && TutorialEventHandler2.gameActive)
		{
			int num = materialNumber;
			if (num == 1)
			{
				renderer.material = activeMaterial;
				transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 0.5f);
			}
			else
			{
				if (num == 2)
				{
					renderer.material = activeMaterial2;
					transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 0.5f);
				}
				else
				{
					if (num == 3)
					{
						renderer.material = activeMaterial2;
						transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 0.5f);
					}
				}
			}
			GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(flashActive, transform.position, transform.rotation);
			audio.PlayOneShot(soundActive);
			// This comes after the material branch, so an active barrier always ends 0.75 deep
			// whatever materialNumber holds.
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 0.75f);
			NearMiss1.nearActive = true;
		}
		if (state == stateInactive)
		{
			int num2 = materialNumber;
			if (num2 == 1)
			{
				renderer.material = inactiveMaterial;
			}
			else
			{
				if (num2 == 2)
				{
					renderer.material = inactiveMaterial2;
				}
				else
				{
					if (num2 == 3)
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

	/// <summary>
	/// Only an object tagged "Fader" touching an active barrier ends the run. ChangeState(1) drops
	/// the state to idle, so the same contact does not fire again from OnTriggerStay.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Fader" && state == stateActive)
		{
			int num = materialNumber;
			if (num == 1)
			{
				UnityEngine.Object.Instantiate(endBarrier1, transform.position, Quaternion.identity);
			}
			else
			{
				if (num == 2)
				{
					UnityEngine.Object.Instantiate(barrierEndFlash2, transform.position, Quaternion.identity);
					UnityEngine.Object.Instantiate(endBarrier2, transform.position, Quaternion.identity);
				}
				else
				{
					if (num == 3)
					{
						UnityEngine.Object.Instantiate(barrierEndFlash3, transform.position, Quaternion.identity);
						UnityEngine.Object.Instantiate(endBarrier2, transform.position, Quaternion.identity);
					}
				}
			}
			ScreenShake.shake = 0.3f;
			audio.PlayOneShot(gameOver);
			movementIsOn = false;
			// The idle branch restores the idle material and clears NearMiss1.nearActive.
			ChangeState(1);
			// passType 1 hands the loss to TutorialEventHandler2, and faderPaused freezes the
			// fader where it hit.
			TutorialEventHandler2.passType = 1;
			TutorialFader2.faderPaused = true;
		}
	}

	/// <summary>
	/// This catches a barrier that turns active while the fader is already inside it, which
	/// OnTriggerEnter alone would miss.
	/// </summary>
	public virtual void OnTriggerStay(Collider other)
	{
		if (other.tag == "Fader" && state == stateActive)
		{
			int num = materialNumber;
			if (num == 1)
			{
				UnityEngine.Object.Instantiate(endBarrier1, transform.position, Quaternion.identity);
			}
			else
			{
				if (num == 2)
				{
					UnityEngine.Object.Instantiate(barrierEndFlash2, transform.position, Quaternion.identity);
					UnityEngine.Object.Instantiate(endBarrier2, transform.position, Quaternion.identity);
				}
				else
				{
					if (num == 3)
					{
						UnityEngine.Object.Instantiate(barrierEndFlash3, transform.position, Quaternion.identity);
						UnityEngine.Object.Instantiate(endBarrier2, transform.position, Quaternion.identity);
					}
				}
			}
			ScreenShake.shake = 0.3f;
			audio.PlayOneShot(gameOver);
			movementIsOn = false;
			ChangeState(1);
			TutorialEventHandler2.passType = 1;
			TutorialFader2.faderPaused = true;
		}
	}

	/// <summary>
	/// Fetches the components from this same GameObject and replaces any Inspector assignment. A
	/// component that is not present yields null.
	/// </summary>
	public virtual void Main()
	{
		tutorialEventHandler2 = (TutorialEventHandler2)gameObject.GetComponent(typeof(TutorialEventHandler2));
		nearMiss1 = (NearMiss1)gameObject.GetComponent(typeof(NearMiss1));
		tutorialFader2 = (TutorialFader2)gameObject.GetComponent(typeof(TutorialFader2));
		screenShake = (ScreenShake)gameObject.GetComponent(typeof(ScreenShake));
	}
}
