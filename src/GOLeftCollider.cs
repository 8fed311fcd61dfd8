/*
 * Ends the round when the fader slides into this collider. The first trigger from an object tagged
 * "Fader" plays two sounds and sets static flags on the slot, title, score, arrow spawner, fader
 * and screen shake scripts, whose own Updates then carry out the game over. A quarter second later
 * it loads the start scene. After that first trigger, restartTriggered makes any later entry do
 * nothing.
 */
using UnityEngine;
using System.Collections;


public class GOLeftCollider : MonoBehaviour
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
	public Edges edges;
	public TimeAndScore timeAndScore;
	public ArrowSpawner arrowSpawner;
	public Menu menu;
	public ScreenShake screenShake;
	
	public AudioClip inactiveSound;
	public AudioClip activeSound;
	public TextMesh retry;
	/// <summary>
	/// Cleared in Start. Once set, it stays set for the rest of this object's life, so only one
	/// restart is ever started.
	/// </summary>
	private bool restartTriggered;
	void Start ()
	{
		restartTriggered = false;
	}
	
	/// <summary>
	/// Colliders other than the tagged fader are ignored.
	/// </summary>
	void OnTriggerEnter (Collider other) 
	{ 
		if (other.tag == "Fader")
		{
			if (restartTriggered == false)
			{
				audio.PlayOneShot(inactiveSound);
				LeftFaderSlot.pulse = true;
				LeftFaderSlot.alphaIndex = 2;
				restartTriggered = true;
				audio.PlayOneShot(activeSound);
				GOLeft.lerpType = 2;
				GoRight.lerpType = 2;
				GameOverTitleText.alphaType = 2;
				// The coroutine only starts here. The flags set on the following lines still take
				// effect at once, because the coroutine waits 0.25 s before loading.
				StartCoroutine(RestartDelay());
				Fader.faderLocked = true;
				TimeAndScore.alphaOff = true;
				ArrowSpawner.spawnType = 2;
				Fader.retrySwipeActive = false;
				ScreenShake.shake = .2f;
			}
		}
	}
	
	IEnumerator RestartDelay ()
	{
		// The flagged animations get 0.25 s to run before Application.LoadLevel replaces the
		// scene.
		yield return new WaitForSeconds(0.25f);
		Application.LoadLevel("start");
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
		edges = gameObject.GetComponent(typeof(Edges)) as Edges;
		timeAndScore = gameObject.GetComponent(typeof(TimeAndScore)) as TimeAndScore;
		arrowSpawner = gameObject.GetComponent(typeof(ArrowSpawner)) as ArrowSpawner;
		menu = gameObject.GetComponent(typeof(Menu)) as Menu;
		screenShake = gameObject.GetComponent(typeof(ScreenShake)) as ScreenShake;
	}
}
