using UnityEngine;
using System.Collections;

/// <summary>
/// Same behaviour as Barrier2, with its own statics shared by all Barrier3 instances.
/// speedMultiplier starts at 2.5.
/// </summary>
[System.Serializable]
public class Barrier3 : MonoBehaviour {
	
	//if value is 1 it uses t in x=2t^2-4t, if 2 it uses t in x=t^2+4t
  public static int lerpType ;
  
  //if value is 1 then the barrier will become alpha sometime during the game
  public static int alphaType; 
  
  //for choosing the material of the barrier 1 and 2
  public static int materialNumber;
  
  //for choosing which type of movement it will have at the start
  public static int movementType;
    
  //we need a way that the lerps start at the beginning of the y animation curve, some start at 0 (which is y=0),the others start at restStatePosition
  public static int animPosition;
	
  //for use in different states described by arrays and changes by x state
  public static int stateChange;
  
  //for delaying lerp update so it waits until all barriers are instantiated
  public static bool delayIsOn;
  
  //the time the delay waits
  public static float yieldTime;
  
  //for not turning it on from trigger
  public static bool triggerOff;
  
  //for moving speed
  public static float speedMultiplier = 2.5f;
  
  //get the different scripts that controls the flow of the game
  public GameEventHandler gameEventHandler ;
  public SpaceEventHandler spaceEventHandler ;
  public PlanetEventHandler planetEventHandler ;
  
  //this is to get the near miss scripts
  public NearMiss3 nearMiss3;
  public PlanetNearMiss3 planetNearMiss3;
	
	/// <summary>
	/// Starts at 0, so contact is ignored until ChangeState sets stateActive.
	/// </summary>
	private int state;
	
	/// <summary>
	/// State ids passed to ChangeState. Other values are stored but change nothing visible.
	/// </summary>
	private int stateIdle = 1;
	private int stateInactive = 2;
	private int stateActive = 3;
	
	//a boolean that controls the delay of movement, it has to wait for all barriers to instantiate before
	private bool movementIsOn ;
	
	//the end position of the barriers movement, the other position is set as the actual position of the object at instantiation
	private Vector2 endPos ;
	
	//redundant in solo barriers, not in obstacle barriers
	private float height;
	
	private bool pulseOne ;
	
	private bool constantAlphaOff ;
	
	//so a contact ends the round once
	private bool stayOff ;
	
	private Vector3 firstPos;
	private Vector3 secondPos;
	//the colours of the barriers
	public Material idleMaterial;
	public Material inactiveMaterial;
	public Material activeMaterial;
	public Material inactiveMaterial2;
	public Material activeMaterial2;
	
	//sound when the object switches state
	public AudioClip soundInactive;
	public AudioClip soundActive;
	
	//flash effect when barrier is activated
	public GameObject flashActive;
	//the flash effect when player hits an obsticle
	public GameObject barrierEndFlash1;
	public GameObject barrierEndFlash2;
	public GameObject barrierEndFlash3;
	public GameObject endBarrier1;
	public GameObject endBarrier2;
	public GameObject GameOverText;
	
	/// <summary>
	/// Waits off screen at y 8 until lerpType 1 slides it in to its column, x 2.675.
	/// </summary>
	public virtual void Start () {
		firstPos = new Vector3(2.675f, 8, 0);
		secondPos = new Vector3(2.675f, 0, 0);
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
	public virtual void Update () {
		if (delayIsOn) {
			StartCoroutine(delayTime());
			delayIsOn = false;
		}

		switch (stateChange) {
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
		}

		// The columns that a move can end in.
		switch (animPosition) {
		case 1:
			animPosition = 0;
			endPos = new Vector2(2.675f, 0);
			break;
		case 2:
			animPosition = 0;
			endPos = new Vector2(-2.675f, 0);
			break;
		case 3:
			animPosition = 0;
			endPos = new Vector2(2.675f, 0);
			break;
		}

		// Nothing moves until delayTime has run once after a delayIsOn.
		if (movementIsOn) {
			switch (movementType) {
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

		if (pulseOne) {
			transform.localScale = new Vector3(transform.localScale.x, height, transform.localScale.z);
			height = height - 0.2f;
			if (height < 2.0f) {
				transform.localScale = new Vector3(transform.localScale.x, 2.0f, transform.localScale.z);
				pulseOne = false;
			}
		}

		// lerpType 1 slides in from off screen to the column, 2 slides back out.
		if (lerpType == 1) {
			transform.position = Vector3.Lerp(transform.position, secondPos, Time.deltaTime * 10);
			if (transform.position == secondPos)
				lerpType = 0;
		} else if (lerpType == 2) {
			transform.position = Vector3.Lerp(transform.position, firstPos, Time.deltaTime * 10);
			if (transform.position == firstPos)
				lerpType = 0;
		}

		// alphaType 1 fades the barrier out once, at 5 a second.
		if (alphaType == 1 && !constantAlphaOff) {
			Color color = renderer.material.color;
			color.a = Mathf.Clamp(color.a - Time.deltaTime * 5, 0, 1);
			renderer.material.color = color;
			if (color.a == 0)
				constantAlphaOff = true;
		}
	}

	//yield return in c# translated from unity script, for delaying the movement patterns...
	public virtual   IEnumerator  delayTime (){
		// Must run through StartCoroutine. movementIsOn is false for yieldTime seconds.
		movementIsOn=false;
		yield return new WaitForSeconds (yieldTime);
		movementIsOn=true;
	}
	
	//change state of the barrier
	public virtual   void  ChangeState ( int  newState  ){
		//take the integer from the hash function index to state in main script at which I took this whole method
		state = newState;
		//idle state (same as inactive just a little more faded?
		if(state == stateIdle )
		{
			renderer.material =  idleMaterial  ;
			//less alpha than the other types, they can only get to 0.75
			transform.localScale = (new Vector3 (transform.localScale.x,transform.localScale.y,0.5f));
			
			//resets the near miss scripts
			NearMiss3.nearActive=false;
			PlanetNearMiss3.nearActive=false;
		}	
		
		//for when going active
		if(state == stateActive ) 
		if((GameEventHandler.gameActive == true || SpaceEventHandler.gameActive== true || PlanetEventHandler.gameActive== true))
		{
			//changes material and scale/height of ending
			// state was already recorded before the gameActive check, which does not include the
			// tutorial handler. A materialNumber outside 1 to 3 keeps the old material.
			if (materialNumber == 1) {
				renderer.material =  activeMaterial  ;
				transform.localScale = (new Vector3 (transform.localScale.x,transform.localScale.y,0.5f));
			} else if (materialNumber == 2) {
				renderer.material =  activeMaterial2  ;
				transform.localScale = (new Vector3 (transform.localScale.x,transform.localScale.y,0.5f));
			} else if (materialNumber == 3) {
				renderer.material =  activeMaterial2  ;
				transform.localScale = (new Vector3 (transform.localScale.x,transform.localScale.y,0.5f));
			}
			// PlayOneShot needs an AudioSource on this object. The z scale is then overwritten to
			// 0.75 whatever the material.
			GameObject activeFlash = (GameObject) Instantiate(flashActive,transform.position, transform.rotation  );
			audio.PlayOneShot( soundActive  );
			
			//somewhat more alpha than in idle state max is 1 (notice oscilates between 0 and 1)
			transform.localScale = (new Vector3 (transform.localScale.x,transform.localScale.y,0.75f));
			
			//turns on the near miss scripts
			NearMiss3.nearActive=true;
			// These flags are static, so the most recent Barrier3 state change decides near-miss
			// counting for all of them.
			PlanetNearMiss3.nearActive=true;
		}
		
		
		//for when going inactive
		if(state == stateInactive )
		{
			//decides material of the barrier
			// Material 3 reuses the set-2 inactive material. Other values keep the current one.
			if (materialNumber == 1) {
				renderer.material =  inactiveMaterial  ;
			} else if (materialNumber == 2) {
				renderer.material =  inactiveMaterial2  ;
			} else if (materialNumber == 3) {
				renderer.material =  inactiveMaterial2  ;
			}
			//less alpha than the active modes (max is 1)
			transform.localScale = (new Vector3 (transform.localScale.x,transform.localScale.y,0.5f));
			//make sound
			audio.PlayOneShot( soundInactive  );
			
			//turns off the near miss scripts
			NearMiss3.nearActive=false;
			PlanetNearMiss3.nearActive=false;
		}
	}
	
	/// <summary>
	/// The first physics step of overlap while active spawns the flash and end barrier and sets
	/// gameOverOn; stayOff keeps the next steps from repeating it. Only "Fader"-tagged colliders count.
	/// </summary>
	public virtual   void  OnTriggerStay ( Collider  other  ){
		//this are only 2 player mode, since it is a trigger the barrier doesnt use on trigger enter, but on trigger stay instead
		
		//when hit by player it will say game's over and then fade
		//checks if its active
		if(other.tag == "Fader" )if(state == stateActive )if(stayOff == false)
		{
			//different scale of the crash-s
			// Materials 2 and 3 share endBarrier2 and differ only in flash.
			if (materialNumber == 1) {
				Instantiate(barrierEndFlash1,transform.position,  Quaternion.identity  );
				Instantiate(endBarrier1,transform.position,  Quaternion.identity  );
			} else if (materialNumber == 2) {
				Instantiate(barrierEndFlash2,transform.position,  Quaternion.identity  );
				Instantiate(endBarrier2,transform.position,  Quaternion.identity  );
			} else if (materialNumber == 3) {
				Instantiate(barrierEndFlash3,transform.position,  Quaternion.identity  );
				Instantiate(endBarrier2,transform.position,  Quaternion.identity  );
			}
			
			//everythings colours, score and paus ability off
			GameEventHandler.gameOverOn =true;
			// The tutorial's passType is not set on this path.
			SpaceEventHandler.gameOverOn =true;
			PlanetEventHandler.gameOverOn =true;
			
			//to accert one time only
			stayOff=true;
		}
	}
	
	/// <summary>
	/// GetComponent looks only on this GameObject and gives null for any handler not attached to
	/// it.
	/// </summary>
	public virtual   void  Main (){
		//this was here because the barrier can't find the scripts.. or doesnt search in time?
			//they were show in higherarchy
			gameEventHandler = (GameEventHandler) gameObject.GetComponent( typeof(GameEventHandler) );
			spaceEventHandler = (SpaceEventHandler) gameObject.GetComponent( typeof(SpaceEventHandler) );
			planetEventHandler = (PlanetEventHandler) gameObject.GetComponent( typeof(PlanetEventHandler) );
			
			
			nearMiss3 = (NearMiss3) gameObject.GetComponent( typeof(NearMiss3) );
			planetNearMiss3 = (PlanetNearMiss3) gameObject.GetComponent( typeof(PlanetNearMiss3) );

	}
}
