/*
 * Runs the title screen's exit. SelectButton raises one of the static flags fadeOutLoad, spaceLoad
 * or planetLoad, and Update then starts the matching coroutine once and clears the flag. Each
 * coroutine stops this object's audio and sets drawDown, so the background slides from x -22 to
 * the origin. It sets colours and states on other title objects through their static fields, waits
 * half a second, raises FaderMove.gameOn and loads the next scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StartTitleBG : MonoBehaviour {
	[System.NonSerialized]
	public static bool fadeOutLoad;
	[System.NonSerialized]
	public static bool spaceLoad;
	[System.NonSerialized]
	public static bool planetLoad;
	public Color black;
	public Color white;
	public Color blue;
	public FaderColor faderColor;
	public LeftFlash leftFlash;
	public RightFlash rightFlash;
	public Left left;
	public Right right;
	public Fader fader;
	public FaderSprite faderSprite;
	public FaderMove faderMove;
	public GoButton goButton;
	public StartTranslucent startTranslucent;
	public StartFloor startFloor;
	private Vector4 firstPos;
	private Vector4 secondPos;
	private bool drawDown;
	private bool firstHit;
	private bool secondHit;
	private bool unClicked;
	private bool leftHit;
	private bool rightHit;
	public TextMesh text;
	public AudioClip soundInactive;
	public AudioClip soundActive;
	public virtual void Start() {
		fadeOutLoad=false;
		spaceLoad=false;
		planetLoad=false;
		// The Vector4 positions convert to Vector3 on assignment, so only x, y and z are used.
		firstPos=new Vector4(-22f, -.7f, -.8f);
		secondPos=new Vector4(0, 0, -.8f);
		transform.position=firstPos;
		renderer.material.color=black;
	}
	public virtual void Update() {
		if (drawDown) {
			// Eases toward the origin by deltaTime*10 of the remaining distance each frame, the
			// same slide style the select button uses.
			transform.position=Vector4.Lerp(transform.position, secondPos, Time.deltaTime*10);
		}
		if (fadeOutLoad) {
			// Each flag is cleared right after its coroutine starts, so one raise starts one
			// coroutine; if two flags are raised in the same frame, both start.
			StartCoroutine(FadeOutLoad());
			fadeOutLoad=false;
		}
		if (spaceLoad) {
			StartCoroutine(SpaceLoad());
			spaceLoad=false;
		}
		if (planetLoad) {
			StartCoroutine(PlanetLoad());
			planetLoad=false;
		}
	}
	public virtual IEnumerator FadeOutLoad() {
		this.audio.Stop();
		drawDown=true;
		yield return new WaitForSeconds(.5f);
		FaderMove.gameOn=true;
		// A TutorialActive value of 0 loads tutorial2 and stores 1, so later runs go to fadeOut;
		// any value other than 0 or 1 loads nothing.
		int mode = PlayerPrefs.GetInt("TutorialActive");
		switch (mode) {
		case 0:
			Application.LoadLevel("tutorial2");
			PlayerPrefs.SetInt("TutorialActive",1);
			break;
		case 1:
			Application.LoadLevel("fadeOut");
			break;
		}
	}
	public virtual IEnumerator SpaceLoad() {
		this.audio.Stop();
		drawDown=true;
		// The space path uses colour mode 2 and a white background, while the planet path below
		// uses mode 3, a blue background, a darkened translucent overlay and the blue floor.
		FaderColor.colorLerpNumber=2;
		FaderSprite.colorLerpType=2;
		renderer.material.color=white;
		yield return new WaitForSeconds(.5f);
		FaderMove.gameOn=true;
		Application.LoadLevel("space");
	}
	public virtual IEnumerator PlanetLoad() {
		StartTranslucent.alphaDark=true;
		StartFloor.colorType=2;
		FaderSprite.colorLerpType=3;
		this.audio.Stop();
		drawDown=true;
		FaderColor.colorLerpNumber=3;
		renderer.material.color=blue;
		yield return new WaitForSeconds(.5f);
		FaderMove.gameOn=true;
		Application.LoadLevel("planet");
	}
	/// <summary>
	/// Looks up each listed component on this same game object; the coroutines above reach those
	/// classes through static fields instead.
	/// </summary>
	public virtual void Main() {
		faderColor = (FaderColor)gameObject.GetComponent(typeof(FaderColor));
		leftFlash = (LeftFlash)gameObject.GetComponent(typeof(LeftFlash));
		rightFlash = (RightFlash)gameObject.GetComponent(typeof(RightFlash));
		left = (Left)gameObject.GetComponent(typeof(Left));
		right = (Right)gameObject.GetComponent(typeof(Right));
		fader = (Fader)gameObject.GetComponent(typeof(Fader));
		faderSprite = (FaderSprite)gameObject.GetComponent(typeof(FaderSprite));
		faderMove = (FaderMove)gameObject.GetComponent(typeof(FaderMove));
		goButton = (GoButton)gameObject.GetComponent(typeof(GoButton));
		startTranslucent = (StartTranslucent)gameObject.GetComponent(typeof(StartTranslucent));
		startFloor = (StartFloor)gameObject.GetComponent(typeof(StartFloor));
	}
}
