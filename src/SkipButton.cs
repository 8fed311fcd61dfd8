/*
 * A skip control that slides in, stays for six seconds and then slides back. A click plays a
 * sound, pulses the button's scale, sends the button away and, one second after the click, loads
 * the "fadeout" scene. Start fixes the two positions and launches the timer coroutine, and Update
 * eases the button toward whichever position buttonActive selects.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;
[Serializable]
public class SkipButton : MonoBehaviour
{

	public AudioClip donk;
	private Vector3 secondPos;
	private Vector3 firstPos;
	private bool pressActive;
	private bool buttonActive;
	private Vector3 initScale;
	private Vector3 secondScale;
	private bool pulse;
	private float height;
	private float width;
	
	public virtual void Start () 
	{
		buttonActive = true;
		
		// Both positions keep the object's current z. firstPos is where the button starts and
		// returns to, and secondPos is where it rests while shown.
		firstPos = new Vector3(13, -2.75f, transform.position.z);
		secondPos = new Vector3(7.25f, -3, transform.position.z);
		transform.position = firstPos;
		
		pressActive = true;
		
		initScale = transform.localScale;
		// The pulse begins 0.5 larger than the original scale on each axis and shrinks back to it.
		height = initScale.y + 0.5f;
		width = initScale.x + 0.5f;
		
		pulse = false;
		
		StartCoroutine(LerpDelay());
	}
	
	public virtual IEnumerator LerpDelay ()
	{
		pressActive = true;
		// Shown for 6 s, then slides back; pressActive stays true, so a press on it still skips
		// wherever it can be reached.
		yield return new WaitForSeconds(6);
		buttonActive = false;
	}
	
	public virtual void Update () 
	{
		if (buttonActive == true)
		{
			// Lerp with a factor of deltaTime*10 closes a fixed share of the remaining distance
			// each frame, about a sixth at 60 fps, so the motion eases out and only approaches the
			// target.
			transform.position = Vector3.Lerp(transform.position, secondPos, Time.deltaTime*10);
		}
		
		if (buttonActive == false)
		{
			transform.position = Vector3.Lerp(transform.position, firstPos, Time.deltaTime*10);
		}
		
		if (pulse == true)
		{
			transform.localScale = new Vector3(width, height, transform.localScale.z);
			// The scale shrinks by 0.1 per frame rather than per second, so the pulse lasts a
			// handful of frames whatever the frame rate, then snaps back to initScale and resets
			// for the next press.
			height -= 0.1f;
			width -= 0.1f;
		
			if (height < initScale.y)
			{
				transform.localScale = initScale;
				height = initScale.y + 0.5f;
				width = initScale.x + 0.5f;
				pulse = false;
			}
		}
		
	}
	
	// A press on the button itself counts; clearing pressActive makes it fire only once.
	public virtual void OnMouseDown ()
	{
		if (pressActive == true)
		{
			pressActive = false;
			StartCoroutine(SkipTriggered());
		}
	}
	
	public virtual IEnumerator SkipTriggered ()
	{
		audio.PlayOneShot(donk);
		pulse = true;
		// The button pulses in place for half a second, then slides out for another half second
		// before the scene changes.
		yield return new WaitForSeconds(0.5f);
		buttonActive = false;
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("fadeout");
	}
}
