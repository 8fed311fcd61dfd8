/*
 * A button that slides on screen while static lerpMove is true. On a click it plays a sound, tells
 * GoSprite to stop blinking, sets goPressed and pulses its scale. Half a second later it sends
 * TiltButton, TouchButton and itself back, sets Walls.mode to 1 and clears the PickStyle text.
 * Clicks count only while touchEnabled is true, which follows whichever movement flag last ran.
 */
using UnityEngine;
using System.Collections;

public class GoButton : MonoBehaviour
{
	public static bool lerpMove;
	public static bool goPressed;
	
	public StartTitleBG startTitleBG;
	public GoSprite goSprite;
	public TiltButton tiltButton;
	public TouchButton touchButton;
	public Walls walls;
	public PickStyle pickStyle;
	public AudioClip donk;
	
	bool touchEnabled;
	
	Vector3 lerpPos;
	Vector3 firstPos;
	
	Vector3 initScale;
	float height;
	float width;
	bool pulse;
	
	bool lerpBack;
	
	void Start ()
	{
		initScale = this.transform.localScale;
		
		goPressed = false;
		
		firstPos = new Vector3(13.1f, 0, this.transform.position.z);
		lerpPos = new Vector3(5.4f, -2.4f, this.transform.position.z);
		
		lerpMove = false;
		lerpBack = false;
		touchEnabled = false;
		
		// The pulse starts 0.5 above the initial scale and shrinks 0.1 per frame. With initScale.y
		// = 1 the frames show 1.5, 1.4, … 1.0, and then the next value, 0.9, triggers the reset:
		// about six frames.
		height = initScale.y + 0.5f;
		width = initScale.x + 0.5f;
		pulse = false;
	}
	
	void Update ()
	{
		if (pulse)
		{
			this.transform.localScale = new Vector3(width, height, this.transform.localScale.z);
			height -= 0.1f;
			width -= 0.1f;
			
			if (height < initScale.y)
			{
				this.transform.localScale = initScale;
				height = initScale.y + 0.5f;
				width = initScale.x + 0.5f;
				pulse = false;
			}
		}
		
		if (lerpMove)
		{
			this.transform.position = Vector3.Lerp(this.transform.position, lerpPos, Time.deltaTime * 10);
			// If lerpMove and lerpBack are both true, the lerpBack block runs second and wins,
			// leaving touch disabled.
			touchEnabled = true;
		}
		
		if (lerpBack)
		{
			this.transform.position = Vector3.Lerp(this.transform.position, firstPos, Time.deltaTime * 10);
			touchEnabled = false;
		}
	}
	
	void OnMouseDown ()
	{
		if (touchEnabled)
		{
			audio.PlayOneShot(donk);
			
			GoSprite.alphaType = 2;		
			// Clearing lerpMove keeps the next Update from setting touchEnabled again.
			lerpMove = false;		
			goPressed = true;
			
			pulse = true;
			
			touchEnabled = false;
			StartCoroutine(WallDelay());
		}
	}
	
	/// <summary>
	/// "Awesome!" stays up for 0.5 s, and then the other buttons and this one slide away and the
	/// walls enter mode 1.
	/// </summary>
	IEnumerator WallDelay ()
	{
		PickStyle.textMode = 2;
		yield return new WaitForSeconds(0.5f);
		TiltButton.lerpBack = true;
		TouchButton.lerpBack = true;
		lerpBack = true;
		Walls.mode = 1;
		PickStyle.textMode = 3;
	}
	
	/// <summary>
	/// Replaces the public references with components found on this same GameObject; GetComponent
	/// gives null for any that are absent.
	/// </summary>
	void Main ()
	{
		startTitleBG = (StartTitleBG) gameObject.GetComponent(typeof(StartTitleBG));
		goSprite = (GoSprite) gameObject.GetComponent(typeof(GoSprite));
		tiltButton = (TiltButton) gameObject.GetComponent(typeof(TiltButton));
		touchButton = (TouchButton) gameObject.GetComponent(typeof(TouchButton));
		walls = (Walls) gameObject.GetComponent(typeof(Walls));
		pickStyle = (PickStyle) gameObject.GetComponent(typeof(PickStyle));
	}
}
