/*
 * Moves an object sideways by tilt, touch or buttons and recolours it, driven by static flags that
 * other scripts set. Each Update derives a speed multiplier from gameMode, plays any queued sound,
 * and pulls a locked object home. It then applies the control scheme read in Start, clamps x to
 * ±7.25 and runs the colour mode. During a retry swipe, leftLerp or rightLerp slide the object to
 * an edge.
 */
using UnityEngine;

[System.Serializable]
public class Fader : MonoBehaviour
{
	[System.NonSerialized]
	public static int gameMode;
	
	[System.NonSerialized]
	public static bool touchActive;
	
	[System.NonSerialized]
	public static int colorLerpType;
	
	[System.NonSerialized]
	public static bool audioOn;
	
	[System.NonSerialized]
	public static bool faderLocked;
	
	[System.NonSerialized]
	public static float hihatVolume;
	
	[System.NonSerialized]
	public static int retryLerpType;
	
	[System.NonSerialized]
	public static bool retrySwipeActive;
	
	[System.NonSerialized]
	public static bool faderPaused;
	
	[System.NonSerialized]
	public static bool leftLerp;
	
	[System.NonSerialized]
	public static bool rightLerp;
	
	public SpaceEventHandler spaceEventHandler;
	
	public PlanetEventHandler planetEventHandler;
	
	public Color white;
	
	public Color black;
	
	public Color lightBlue;
	
	float multiplier;
	
	float speed = 10;
	
	Vector3 mousePos;
	
	Vector3 newMousePos;
	
	int controlType;
	
	int restartActive;
	
	Vector3 defaultPos;
	
	int tiltMode;
	
	bool faderRetryStop;
	
	public virtual void  Start ()
	{
		defaultPos = new Vector3 (0, 0, 0);
		transform.position = defaultPos;
		controlType = 1;
		touchActive = false;
		colorLerpType = 0;
		audioOn = false;
		faderLocked = false;
		multiplier = 1.1f;
		
		// GetInt returns 0 when the key is missing, and no control case matches 0, so the object
		// then moves only by the locked return and the clamp.
		controlType = PlayerPrefs.GetInt ("ControlType");
		
		retrySwipeActive = false;
		faderRetryStop = false;
		leftLerp = false;
		rightLerp = false;
		faderPaused = false;
		
	}
	
	public virtual void  Update ()
	{
		switch (gameMode) {
		
		case 1:
			multiplier = 1.1f;
			tiltMode = 1;
			break;
			
		case 2:
			// Modes 2 and 3 follow the handler's multiplier at 80 percent; any other mode keeps
			// the previous multiplier.
			multiplier = SpaceEventHandler.multiplier * 0.8f;
			tiltMode = 2;
			break;
			
		case 3:
			multiplier = PlanetEventHandler.multiplier * 0.8f;
			tiltMode = 2;
			break;
		
		}
		
		if (audioOn) {
			// audioOn acts as a one-shot request: clearing it plays the clip once per setting.
			audio.Play ();
			audioOn = false;
		}
		
		if (faderLocked) {
			// A locked object covers 20 times delta time of the remaining gap to the origin each
			// frame.
			transform.position = Vector3.Lerp (transform.position, defaultPos, Time.deltaTime * 20);
		}
		
		switch (controlType) {
			
		//TILT
		case 1:
			
			var newAcc = Vector3.zero;
			newAcc.x = Input.acceleration.x * multiplier;
			
			// Tilt within ±0.035 is ignored. The multiplier is applied twice: at 1.1, a tilt of
			// 0.1 gives newAcc 0.11 and a move of 0.121 units this frame.
			if ((newAcc.x < -0.035f && faderLocked == false && retrySwipeActive == false && faderPaused == false) || 
				(newAcc.x > 0.035f && faderLocked == false && retrySwipeActive == false && faderPaused == false)) {
					
					transform.position = new Vector3 (transform.position.x + (newAcc.x * multiplier), transform.position.y, transform.position.z);
			}
			
			if (rightLerp == true && faderLocked == false && faderPaused == false && retrySwipeActive == true) {
				// During a retry swipe the object slides to an edge at 50 units per second; tilt
				// steering is off while retrySwipeActive is set.
				transform.position = new Vector3 (Mathf.MoveTowards (transform.position.x, 7.25f, Time.deltaTime * 50), transform.position.y, transform.position.z);
			}
			
			if (leftLerp == true && faderLocked == false && faderPaused == false && retrySwipeActive == true) {
				transform.position = new Vector3 (Mathf.MoveTowards (transform.position.x, -7.25f, Time.deltaTime * 50), transform.position.y, transform.position.z);
			}
			
			break;
		
		//TOUCH
		case 2:
			if (faderLocked == true) {
				touchActive = false;
			}
			
			if (faderLocked == false && touchActive == true) {
				if (transform.position.x < 7.25f || transform.position.x > -7.25f) {
					if (retrySwipeActive == false && faderPaused == false) {
						mousePos = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 5);
						newMousePos = Camera.main.ScreenToWorldPoint (mousePos);
						// The lerp factor is speed/2 times delta time times multiplier: at 60 fps
						// and multiplier 1 it covers about 8 percent of the gap to the pointer per
						// frame.
						transform.position = new Vector3 (Mathf.Lerp (transform.position.x, newMousePos.x, speed / 2 * (Time.deltaTime * multiplier)), transform.position.y, transform.position.z);
					}
				}
			}
			
			if (rightLerp == true && faderLocked == false && faderPaused == false && retrySwipeActive == true) {
				transform.position = new Vector3 (Mathf.MoveTowards (transform.position.x, 7.25f, Time.deltaTime * 50), transform.position.y, transform.position.z);
			}
			
			if (leftLerp == true && faderLocked == false && faderPaused == false && retrySwipeActive == true) {
				transform.position = new Vector3 (Mathf.MoveTowards (transform.position.x, -7.25f, Time.deltaTime * 50), transform.position.y, transform.position.z);
			}
		
			break;
		
		//BUTTONS
		case 3:
		
			if (Input.GetButton ("LEFT")) {
				if (transform.position.x > -7.25f && faderLocked == false) {
					// Moves along the local y axis while the bounds are checked on world x; LEFT
					// goes +y and RIGHT -y at 10 times the multiplier units per second.
					transform.Translate (new Vector3 (0, speed, 0) * (Time.deltaTime * multiplier));
				}
				
			}
			
			if (Input.GetButton ("RIGHT")) {
				
				if (transform.position.x < 7.25f && faderLocked == false) {
					transform.Translate (new Vector3 (0, -speed, 0) * (Time.deltaTime * multiplier));
				}
			}
			break;
		
		}//END CONTROLTYPE
		
		// This clamp keeps every control path, the retry slides included, within ±7.25.
		transform.position = new Vector3 (Mathf.Clamp (transform.position.x, -7.25f, 7.25f), transform.position.y, transform.position.z);
		
		switch (colorLerpType) {
			
		case 1:
			float ColorLerpSpeed = Time.deltaTime;
			// Darkens 1 per second per channel, down to 0; alpha is untouched.
			Color darker = renderer.material.color - new Color (ColorLerpSpeed, ColorLerpSpeed, ColorLerpSpeed, 0);
			renderer.material.color = new Color (Mathf.Clamp (darker.r, 0, 1), Mathf.Clamp (darker.g, 0, 1), Mathf.Clamp (darker.b, 0, 1), darker.a);
			// The exact compare can match because the clamp stops each channel at 0; the mode then
			// resets to idle, provided alpha is 1.
			if (renderer.material.color == new Color (0, 0, 0, 1)) {
				colorLerpType = 0;
			}
			
			
			break;
			
		case 2:
			// Mode 2 sets opaque white every frame and is not cleared here.
			renderer.material.color = new Color (1, 1, 1, 1);
			break;
			
		case 3:
			renderer.material.color = Color.Lerp (renderer.material.color, lightBlue, Time.deltaTime * 10);
			break;
		}
		
	}
	
	public virtual void  Main ()
	{
		// Both handlers are looked up on this same object; Update reads only their static
		// multipliers.
		spaceEventHandler = (SpaceEventHandler)gameObject.GetComponent (typeof(SpaceEventHandler));
		
		planetEventHandler = (PlanetEventHandler)gameObject.GetComponent (typeof(PlanetEventHandler));
	}
}
