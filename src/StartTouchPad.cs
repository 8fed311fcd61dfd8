using UnityEngine;

[System.Serializable]
public class StartTouchPad : MonoBehaviour {
	public StartFader startFader;

	public virtual void Update () {
		// Taps are ignored while StartFader.faderLocked is set; any left-button press or tap
		// anywhere counts.
		if(Input.GetMouseButtonDown(0) && !StartFader.faderLocked){ //If anywhere on the screen is tapped, useful in case someone touches the "Play" text and doesnt see the fade out
		StartFader.touchActive = true; //Set fade out to true
		// Removing the pad means touchActive is raised only once per tap.
		Destroy(gameObject);//Remove this object
		}
	}

	public virtual void Main () {
		startFader = gameObject.GetComponent<StartFader>();
	}
}
