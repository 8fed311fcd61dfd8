using UnityEngine;
using System.Collections;

/// <summary>
/// Hi-hat fader. It slides up from y -8, then tilt or LEFT and RIGHT move it sideways within x
/// ±7.25. The hi-hat is heard only while it moves.
/// </summary>
public class FaderVid : MonoBehaviour {
	
	
	//public static variables for both scripts for calling.
	public static bool faderLocked;
	
	//an "On" var is on now, lerp might be better.
	public static bool lerpIsCalled;
	private bool lerpIsTriggered;
	
	//cached vector used to hold the second position
	private Vector4 firstPos;
	private Vector4 secondPos;
	
	
	
	//speed for the movement of the fader.
	private int speed = 5;
	
	//initially was used for game over.
	public static float hihatVolume;
	
	public static bool audioOn;
	
	public void Start () {
		faderLocked = false;
		hihatVolume = 0;
		audioOn = false;
		firstPos = new Vector4(0.000f, -8.000f, 0.000f);
		secondPos = new Vector4(0.000f, 0.000f, 0.000f);
		transform.position = firstPos;
		lerpIsTriggered = false;
		lerpIsCalled = false;
	}
	
	public void Update () {
		
		
		
		Vector3 input = Vector3.zero;
		
		//Gets the sound of the hihats.
		//On is in the LERP settings.
		if(audioOn == true){
		// Play restarts the clip, and the volume set below decides whether it is heard.
		audio.Play();
		audioOn = false;
		}
		
		input.x = Input.acceleration.x;
		
		// Tilt within ±0.035 is a dead zone. The step is per frame, not per second: tilt 0.2 moves
		// 0.22 units each frame.
		if(input.x<-0.035f && faderLocked == false || input.x>0.035f && faderLocked == false) {
			Vector3 pos = transform.position;
			pos.x += input.x*1.100f;
			transform.position = pos;
		}
		
		// Tilting toward an edge already reached counts as no tilt, so the buttons are checked and
		// the volume may drop to 0.
		if(input.x<-0.035f && transform.position.x >  -7.25f && faderLocked == false || input.x>0.035f && transform.position.x <  7.25f && faderLocked == false){
			audio.volume = hihatVolume;
		} else {
			
			if(Input.GetButton("LEFT") && transform.position.x >  -7.25f && faderLocked == false){
					// Translate works in local space, and speed*2 gives 10 units per second along
					// local y.
					transform.Translate(new Vector3(0,speed*2,0) * Time.deltaTime);
					audio.volume = hihatVolume;
				} else if(Input.GetButton("RIGHT") && transform.position.x <  7.25f && faderLocked == false){
					transform.Translate(new Vector3(0,-speed*2,0) * Time.deltaTime);
					audio.volume = hihatVolume;
				} else {
				audio.volume = 0;
				}
				
			}
			
			
		// Clamp after moving, because a tilt step can overshoot the ±7.25 bounds.
		if(transform.position.x > 7.25f){
		Vector3 temp = transform.position;
		temp.x = 7.25f;
		transform.position = temp;
		}
		
		if(transform.position.x < -7.25f){
		Vector3 temp = transform.position;
		temp.x = -7.25f;
		transform.position = temp;
		}
		
		//call the lerp testing
		if(lerpIsCalled == true){
			StartCoroutine(LerpCallActivate());
			lerpIsCalled = false;
		}
		
		// faderLocked does not stop this entry slide. It runs last, so it acts after the clamp.
		if (lerpIsTriggered == true)
			transform.position = Vector4.Lerp(transform.position, secondPos, Time.deltaTime*10);
		
		
	}

	
	public IEnumerator LerpCallActivate(){
		lerpIsTriggered = true;
		yield return new WaitForSeconds(2);
		lerpIsTriggered = false;
	}
	
	public void Main () {}
}
