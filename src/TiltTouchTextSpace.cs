using UnityEngine;

[System.Serializable]
public class TiltTouchTextSpace : MonoBehaviour {
	public static bool checkMode;
	public TextMesh text;
	private int controlSwitch;

	public virtual void Start () {
		// checkMode is a static request flag. It is raised here so the label is filled once on
		// load; setting it anywhere refreshes the label on the next frame.
		checkMode = true;
	}
	
	public virtual void Update () {
		if(checkMode){
			CheckMode();
			checkMode = false;
		}
	}
	
	public virtual void CheckMode(){
		controlSwitch = PlayerPrefs.GetInt("ControlType");
		// Values other than 1 or 2 leave the label text as authored.
		switch(controlSwitch){ //This check occurs in the space game world, when the player picks a new control type
		case 1:
			text.text = "[TILT]";
			break;
		case 2:
			text.text = "[TOUCH]";
			break;		
		}
	}

	public virtual void Main () {
	}
}
