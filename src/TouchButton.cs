using UnityEngine;
	
[System.Serializable]
public class TouchButton : MonoBehaviour {
	public GoButton goButton;
	public ScoreTypeSwitcher scoreTypeSwitcher;

	public static bool lerpMove;
	public static bool lerpBack;

	public AudioClip donk;

	private int control;
	private Vector3 initScale;
	private Vector3 secondScale;
	private bool pulse;
	private float height;
	private float width;
	private Vector3 lerpPos; 
	private Vector3 firstPos; 	

	public virtual void Start () {
		lerpPos = new Vector3(.05f, -2.65f, transform.position.z);
		firstPos = new Vector3(2.28f, -2.46f, transform.position.z);
		// Both flags are static, so they are cleared here to stop movement carrying over from an
		// earlier scene.
		lerpBack = false;
		lerpMove = false;
		initScale = transform.localScale;
		height = initScale.y +.5f;
		width = initScale.x +.5f;
		pulse = false;
	}
	
	public virtual void OnMouseDown(){
		// ControlType 1 is tilt, 2 is touch. A missing key reads as 0, so this button ignores
		// presses until a mode has been saved.
		control = PlayerPrefs.GetInt("ControlType");
		
		if(control == 1){//Only react when the tilt control mode is currently chosen
			audio.PlayOneShot(donk);
			pulse = true; //The button pulses when pressed
			PlayerPrefs.SetInt("ControlType", 2); //Since this button was pressed, the player has chosen the touch control mode, set it to 2
			ScoreTypeSwitcher.scoreSwitchTrigger = true;//Update the score type font
		}
	}		

	public virtual void Update () {
		if(pulse){
			// The pulse shrinks 0.1 per frame, not per second: with scale 1 it shows 1.5, 1.4 and
			// so on down to 1.0, then resets after about six frames.
			transform.localScale = new Vector3(width, height, transform.localScale.z);
			height -= 0.1f;
			width -= 0.1f;
			if(height < initScale.y){ //The button size goes down 0.1  on both axis until it reaches its initial scale and stops
				transform.localScale = initScale;
				height = initScale.y +.5f;
				width = initScale.x +.5f;
				pulse = false;
			}
		}
		if(GoButton.lerpMove && !GoButton.goPressed) {//Lerp the button to the center of the screen when the Go button is active and Go hasnt been pressed
			// With deltaTime*10 at 60 fps, t is about 0.17, so each frame covers about a sixth of
			// the remaining distance. At 10 fps or slower t reaches 1 and the button jumps
			// straight to the target.
			transform.position = Vector3.Lerp(transform.position, lerpPos, Time.deltaTime*10);
		}
		if(lerpBack){//When the player presses Go, lerp the button back to its original position
			transform.position = Vector3.Lerp(transform.position, firstPos, Time.deltaTime*10);
		}
	}

	public virtual void Main () {
		goButton = gameObject.GetComponent<GoButton>();
		scoreTypeSwitcher = gameObject.GetComponent<ScoreTypeSwitcher>();
	}

}
