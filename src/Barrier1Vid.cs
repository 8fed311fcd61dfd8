using UnityEngine;
using System.Collections;

/// <summary>
/// Barrier in the leftmost column. It slides down from y 8, switches between idle, inactive and
/// active looks, pulses, and can shift to another column. Every command field is static, so all
/// instances share it.
/// </summary>
public class Barrier1Vid : MonoBehaviour {
	
	public static float speedMultiplier = 10f;
	
	
	//intialized from this script.
	public static int movementType;
	/// <summary>
	/// Each static command is reset to 0 by the first instance that reads it, so with several
	/// copies only one reacts.
	/// </summary>
	public static int animPosition;
	
	//code to control the next video - not a state.
	public static int stateChange; //value used in update() to call the change state script.
	
	//used for animations and controls in the update().
	public static bool delayIsOn;
	
	public static float yieldTime; //time for the length of delay - used on the videos.
	
	//states are numbered for ease of access later.
	private int state; //varible used for state control.
	private int stateIdle = 1; //used to assign numbers to states so I can remember it.
	private int stateInactive = 2;
	private int stateActive = 3;
	
	//used for movement video 4.
	private bool movementIsOn; //for controlling whether it's off screen or not.
	
	/////////////////////////////////////////////////////
	//updated code var below
	//cache all these vectors for use when needed - edited out Z.
	private Vector2 endPos;
	
	
	//single pulse var
	private float height;
	private bool pulseOne;
	
	public GameObject flashActive;
	
	//correcting the matieral colours
	public Material idleMaterial;
	public Material inactiveMaterial;
	public Material activeMaterial;
	
	//intializing audio
	public AudioClip soundInactive;
	public AudioClip soundActive;
	
	//an "On" var is on now, lerp might be better.
	public static bool lerpIsCalled;
	private bool lerpIsTriggered;
	
	//cached vector used to hold the second position
	private Vector4 firstPos;
	private Vector4 secondPos;
	
	public void Start () {
		// A three-argument Vector4 has w 0, and assigning it to position keeps only x, y and z.
		firstPos = new Vector4(-7.875f, 8, 0);
		secondPos = new Vector4(-7.875f, 0, 0);
		transform.position = firstPos;
		lerpIsTriggered = false;
		// Clearing the static here discards any slide request raised before this Start runs.
		lerpIsCalled = false;
		yieldTime = 0.5f;
		// Runs from Start, so renderer, audio and idleMaterial must already be set on this object.
		ChangeState(stateIdle);
	}
	
	public void Update () {
		
		
		if(delayIsOn == true){
		StartCoroutine(delayTime());
		delayIsOn = false;
		}
		
		switch(stateChange){
			case 1:
			stateChange = 0;
			ChangeState(stateIdle);
			break;
			
			
			case 2:
			stateChange = 0;
			ChangeState(stateInactive);
			// Pulse example: scale y goes 3, 2.8, 2.6, 2.4, 2.2, about 2.0, then snaps to 2. That
			// takes about six frames whatever the frame rate.
			height = 3; //set height to 3 so video I can call the pulse.
			pulseOne = true; //calling viddeo 4 number two uses this.
			break;
			
			case 3:
			stateChange = 0;
			ChangeState(stateActive);
			break;
		}
		
		
		// Positions 1, 3, 4 and 5 are the x columns the four barriers start in, and 2 is one unit
		// right of this barrier's own. endPos stays (0,0) until a position is set.
		switch(animPosition){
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

				
		// movementIsOn starts false and only delayTime turns it on, so nothing moves until
		// delayIsOn has been raised once and yieldTime has passed.
		if(movementIsOn) {
			// Case 1 closes deltaTime*speedMultiplier of the gap each frame, about 1/6 at 60 fps.
			// Lerp clamps t at 1, so a slow frame jumps straight there. Unity's == is approximate,
			// which lets it finish. Writing a Vector2 sets z to 0.
			switch(movementType){
				//set the xpos to the xpos of the current to the new one
				//trying multiple methods of animation.
				case 1: transform.position = Vector2.Lerp(transform.position, endPos, Time.deltaTime*speedMultiplier);
				//stops the lerp when we reach or are very close to our destination.
				if (transform.position == (Vector3)endPos){
					movementType = 0; //default value after destination reached, no lerp.
				}
				break;
				
				//compared two different ways of animating with lerp vs moovetowards.
				case 2:
				// Moves at most speedMultiplier units per second, 10 by default, and lands exactly
				// on endPos.
				transform.position = Vector2.MoveTowards(transform.position, endPos, Time.deltaTime*speedMultiplier);
				
				if (transform.position == (Vector3)endPos){
					movementType = 0;
				}
				break;
				
			}
		}
		
		
		//processing one pulse function for rectange video for concert.
		if(pulseOne == true){
		// Keeps the depth that the state set, so an active state arriving mid-pulse keeps 0.75.
		transform.localScale = new Vector3(0.25f, height, transform.localScale.z);
		height = height-0.2f;
			if(height < 2.0f) {
			transform.localScale = new Vector3(0.25f, 2.0f, transform.localScale.z);
			pulseOne = false;
			}
		}
		
		//call the lerp testing
		if(lerpIsCalled == true){
			StartCoroutine(LerpCallActivate());
			lerpIsCalled = false;
		}
		
		// Runs after movement and the pulse, starting from their result. For one second it closes
		// deltaTime*10 of the gap to secondPos each frame, and may stop short.
		if (lerpIsTriggered == true)
			transform.position = Vector4.Lerp(transform.position, secondPos, Time.deltaTime*10);
		
		
	}
	
	
	//coroutine for delay.
	public IEnumerator delayTime(){
		// Each call halts movement for yieldTime seconds. If calls overlap, the earliest to finish
		// turns movement back on.
		movementIsOn = false;
		yield return new WaitForSeconds(yieldTime);
		movementIsOn = true;
	}
	
	//function to perform state changes, cache the state materials and values.
	public virtual void ChangeState(int newState){
		// Values other than 1, 2 and 3 are stored but change nothing.
		state = newState;
		
		if(state == stateIdle){
		renderer.material = idleMaterial;
		Vector3 temp = transform.localScale;
		temp.z = 0.5f; 
		transform.localScale = temp;
		}
		
		
		if(state == stateActive){
		renderer.material = activeMaterial;
		GameObject clone;
		// Every switch to active spawns a new flashActive at this position, and the clone is not
		// kept here.
		clone = Instantiate (flashActive, transform.position, transform.rotation) as GameObject;
		audio.PlayOneShot(soundActive);
		Vector3 temp = transform.localScale;
		temp.z = 0.75f; 
		transform.localScale = temp;
		}
		
		if(state == stateInactive){
		renderer.material = inactiveMaterial;
		Vector3 temp = transform.localScale;
		temp.z = 0.5f; 
		transform.localScale = temp;
		audio.PlayOneShot(soundInactive);
		}
	}
	
	//IEnum for lerp calling
	public IEnumerator LerpCallActivate(){
		lerpIsTriggered = true;
		yield return new WaitForSeconds(1);
		lerpIsTriggered = false;
	}
	
	public void Main () {}
}
