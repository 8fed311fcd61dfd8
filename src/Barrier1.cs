using UnityEngine;
using System.Collections;

/// <summary>
/// A barrier with idle, inactive, active and back-idle looks. Only the active state ends the round
/// on contact. The public statics are shared by every Barrier1 instance, and speedMultiplier starts
/// at 10.
/// </summary>
[System.Serializable]
public class Barrier1 : MonoBehaviour {
	
	//if value is 1 it uses t in x=2t^2-4t, if 2 it uses t in x=t^2+4t
	public static int lerpType;
	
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
	public static float speedMultiplier = 10f;
	
	//get the different scripts that controls the flow of the game
	public GameEventHandler gameEventHandler;
	public SpaceEventHandler spaceEventHandler;
	public PlanetEventHandler planetEventHandler;
	public TutorialEventHandler2 tutorialEventHandler2;
	
	//this is to get the near miss scripts
	public NearMiss1 nearMiss1;
	public PlanetNearMiss1 planetNearMiss1;
	
	/// <summary>
	/// Starts at 0, which matches no state, so contact does nothing until ChangeState is called.
	/// </summary>
	private int state;
	
	/// <summary>
	/// State ids passed to ChangeState. Any other value is still stored but changes no look and
	/// never counts as active.
	/// </summary>
	private int stateIdle = 1;
	private int stateInactive = 2;
	private int stateActive = 3;
	private int stateBackIdle = 4;
	
	//a boolean that controls the delay of movement, it has to wait for all barriers to instantiate before
	private bool movementIsOn ;
	
	//the end position of the barriers movement, the other position is set as the actual position of the object at instantiation
	private Vector2 endPos ;
	
	//redundant in solo barriers, not in obstacle barriers
	private float height;
	
	//for the pulse start
	private bool pulseOne ;
	
	//for turning off as soon as one has touched (for two player mode when trigger exists)
	private bool stayOff ;
	
	//for turning off as soon as one has touched (for two player mode when trigger enters)
	private bool enterOff ;
	
	//for not allowing game to be constantly updated by the alpha method
	private bool constantAlphaOff ;
	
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
	
	//the three different flash and the two types of end barriers with the corresponding colours
	public GameObject barrierEndFlash1;
	public GameObject barrierEndFlash2;
	public GameObject barrierEndFlash3;
	public GameObject endBarrier1;
	public GameObject endBarrier2;

	public GameObject GameOverText;	
		
	/// <summary>
	/// Waits off screen at y 8 until lerpType 1 slides it in to its column, x -7.875.
	/// </summary>
	public virtual void Start () {
		firstPos = new Vector3(-7.875f, 8, 0);
		secondPos = new Vector3(-7.875f, 0, 0);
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
		case 4:
			stateChange = 0;
			ChangeState(stateBackIdle);
			break;
		}

		// The columns that a move can end in.
		switch (animPosition) {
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
			NearMiss1.nearActive=false;
			// nearActive is cleared on every idle, inactive and back-idle change so near misses
			// only count while a barrier is active.
			PlanetNearMiss1.nearActive=false;
		}	
		
		//for when going active
		if(state == stateActive ) 
		if((GameEventHandler.gameActive == true || SpaceEventHandler.gameActive== true || TutorialEventHandler2.gameActive== true || PlanetEventHandler.gameActive== true))
		{
			//changes material and scale/height of ending
			// state was set to active before the gameActive check above. With no game active, the
			// barrier still ends the round on contact but keeps its old look and near-miss flag. A
			// materialNumber outside 1 to 3 keeps the old material.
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
			// The flash is spawned at this barrier's position and rotation. PlayOneShot needs an
			// AudioSource on this object.
			GameObject activeFlash = (GameObject) Instantiate(flashActive,transform.position,transform.rotation  );
			audio.PlayOneShot( soundActive  );
			
			//somewhat more alpha than in idle state max is 1 (notice oscilates between 0 and 1)
			transform.localScale = (new Vector3 (transform.localScale.x,transform.localScale.y,0.75f));
			
			//turns on the near miss scripts
			NearMiss1.nearActive=true;
			// nearActive is static on the near-miss class, so the last barrier to change state
			// sets it for every barrier sharing that script.
			PlanetNearMiss1.nearActive=true;
		}
		
		
		//for when going inactive
		if(state == stateInactive )
		{
			//decides material of the barrier
			// Material 3 reuses the set-2 inactive material. Other values keep whatever material
			// is on the renderer.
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
			NearMiss1.nearActive=false;
			PlanetNearMiss1.nearActive=false;
		}
		
		// state stays at stateBackIdle here. Contact checks only for stateActive, so for
		// collisions this behaves like idle.
		if(state == stateBackIdle ) //here to make it go back to its original material and set state to stateIdle...
		{
			//back to regular colour
			renderer.material =  idleMaterial  ;
			audio.PlayOneShot( soundInactive  );
			//less alpha than the other types (max is 1)
			transform.localScale = (new Vector3 (transform.localScale.x,transform.localScale.y,0.5f));
			
			//resets it so it won't betray the near miss counting
			NearMiss1.nearActive=false;
			PlanetNearMiss1.nearActive=false;
		}	
		
	}
	
	/// <summary>
	/// Only colliders tagged "Fader" count. enterOff and stayOff are private and nothing in this
	/// class clears them, so this crash fires at most once per barrier instance.
	/// </summary>
	public virtual   void  OnTriggerEnter ( Collider  other  ){
		//when hit by player it will say game's over and then fade
		//checks if its active and if game's over hasn't been activated before
		if(other.tag == "Fader" )if(state == stateActive )if(enterOff == false)
		{
			//different scale of the crash-s
			// Materials 2 and 3 share endBarrier2 and differ only in their flash.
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
			// The tutorial handler gets no gameOverOn. It is told through passType instead.
			SpaceEventHandler.gameOverOn =true;
			PlanetEventHandler.gameOverOn =true;
			
			//so it gets the overlay right...
			TutorialEventHandler2.passType=1;
			
			//to accert one time only
			stayOff=true;
			// Setting stayOff as well keeps OnTriggerStay from repeating the crash on the next
			// physics step while the player is still inside.
			enterOff=true;
		}
	}
	/// <summary>
	/// Runs every physics step while overlapping. Either handler sets stayOff and enterOff, so once
	/// a contact has ended the round neither path fires again.
	/// </summary>
	public virtual   void  OnTriggerStay ( Collider  other  ){
		//his is when I used the trigger in two player mode
		
		
		//when hit by player it will say game's over and then fade
		//checks if its active and if game's over hasn't been activated before
		if(other.tag == "Fader" )if(state == stateActive )if(stayOff == false)
		{
			//different scale of the crash-s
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
			SpaceEventHandler.gameOverOn =true;
			PlanetEventHandler.gameOverOn =true;
			
			//so it gets the overlay right...
			TutorialEventHandler2.passType=1;
			
			//to accert one time only
			stayOff=true;
			enterOff=true;
		}
	}
	
	
	/// <summary>
	/// GetComponent searches only this GameObject and gives null where a handler is absent. The
	/// static flags used above do not depend on these references.
	/// </summary>
	public virtual   void  Main (){
		//this was here because the barrier can't find the scripts.. or doesnt search in time?
			//they were show in higherarchy
			gameEventHandler = (GameEventHandler) gameObject.GetComponent( typeof(GameEventHandler) );
			spaceEventHandler = (SpaceEventHandler) gameObject.GetComponent( typeof(SpaceEventHandler) );
			planetEventHandler = (PlanetEventHandler) gameObject.GetComponent( typeof(PlanetEventHandler) );
			tutorialEventHandler2 = (TutorialEventHandler2) gameObject.GetComponent( typeof(TutorialEventHandler2) );
			
			nearMiss1 = (NearMiss1) gameObject.GetComponent( typeof(NearMiss1) );
			planetNearMiss1 = (PlanetNearMiss1) gameObject.GetComponent( typeof(PlanetNearMiss1) );



	}
}
