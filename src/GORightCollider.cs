/*
 * When an object tagged Fader enters this trigger, it plays two sounds, sets static mode fields on
 * many other components to start their exit animations, and schedules a scene load 0.25 seconds
 * later. The restartTriggered flag is cleared in Start and set on the first contact, so each
 * instance runs the sequence once and ignores later contacts. The other scripts read these static
 * fields in their own Update loops, so the visible effects play out over later frames rather than
 * inside this handler.
 */
using UnityEngine;
using System.Collections;

public class GORightCollider : MonoBehaviour
{
	public LeftFaderSlot leftFaderSlot;
	public RightFaderSlot rightFaderSlot;
	public Fader fader;
	public GOLeft goLeft; 
	public GoRight goRight;
	public GameOverTitleText gameOverTitleText;
	public Barrier1 bar1;
	public Barrier2 bar2;
	public Barrier3 bar3;
	public Barrier4 bar4;
	public EdgeLeft edgeLeft;
	public EdgeRight edgeRight;
	public TimeAndScore timeAndScore;
	public Floor floor;
	public ArrowSpawner arrowSpawner;
	public Retry retry;
	public ScreenShake screenShake;
	
	public AudioClip inactiveSound;
	public AudioClip activeSound;
	public TextMesh menu;
	/// <summary>
	/// Guards OnTriggerEnter so that the restart sequence and its coroutine start only on the first
	/// Fader contact.
	/// </summary>
	private bool restartTriggered;
	void Start ()
	{
		restartTriggered = false;
	}
	
	void OnTriggerEnter (Collider other) 
	{ 
		if (other.tag == "Fader")
		{
			if (restartTriggered == false)
			{
				// Both clips go through PlayOneShot on the same audio source, so they overlap
				// instead of the second cutting off the first.
				audio.PlayOneShot(inactiveSound);
				RightFaderSlot.pulse = true;
				RightFaderSlot.alphaIndex = 2;
				restartTriggered = true;
				audio.PlayOneShot(activeSound);
				GoRight.lerpType = 2;
				GOLeft.lerpType = 2;
				GameOverTitleText.alphaType = 2;
				// The coroutine's first step is a wait, so every flag below is still set in this
				// same frame, before the level load.
				StartCoroutine(RestartDelay());
				Fader.faderLocked = true;
				Fader.retryLerpType = 1;
				EdgeLeft.alphaType = 2;
				EdgeLeft.colorLerpType = 2;
				EdgeRight.alphaType = 2;
				EdgeRight.colorLerpType = 2;
				Floor.scaleType = 1;
				ArrowSpawner.spawnType = 2;
				TimeAndScore.alphaOff = true;
				Fader.retrySwipeActive = false;
				ScreenShake.shake = .2f;
			}
		}
	}
	
	/// <summary>
	/// Waits 0.25 seconds so the animations started by the flags can begin before
	/// Application.LoadLevel replaces the scene.
	/// </summary>
	IEnumerator RestartDelay ()
	{
		yield return new WaitForSeconds(0.25f);
		Application.LoadLevel("fadeout");
	}
	
	void Main ()
	{
		leftFaderSlot = gameObject.GetComponent(typeof(LeftFaderSlot)) as LeftFaderSlot;
		rightFaderSlot = gameObject.GetComponent(typeof(RightFaderSlot)) as RightFaderSlot;
		fader = gameObject.GetComponent(typeof(Fader)) as Fader;
		goLeft = gameObject.GetComponent(typeof(GOLeft)) as GOLeft;
		goRight = gameObject.GetComponent(typeof(GoRight)) as GoRight;
		gameOverTitleText = gameObject.GetComponent(typeof(GameOverTitleText)) as GameOverTitleText;
		bar1 = gameObject.GetComponent(typeof(Barrier1)) as Barrier1;
		bar2 = gameObject.GetComponent(typeof(Barrier2)) as Barrier2;
		bar3 = gameObject.GetComponent(typeof(Barrier3)) as Barrier3;
		bar4 = gameObject.GetComponent(typeof(Barrier4)) as Barrier4;
		edgeLeft = gameObject.GetComponent(typeof(EdgeLeft)) as EdgeLeft;
		edgeRight = gameObject.GetComponent(typeof(EdgeRight)) as EdgeRight;
		timeAndScore = gameObject.GetComponent(typeof(TimeAndScore)) as TimeAndScore;
		floor = gameObject.GetComponent(typeof(Floor)) as Floor;
		arrowSpawner = gameObject.GetComponent(typeof(ArrowSpawner)) as ArrowSpawner;
		retry = gameObject.GetComponent(typeof(Retry)) as Retry;
		screenShake = gameObject.GetComponent(typeof(ScreenShake)) as ScreenShake;
	}
}
