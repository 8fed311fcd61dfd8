/*
 * On the first press of mouse button 0 while Fader.faderLocked is false, sets Fader.touchActive
 * and destroys this object so the tap registers once.
 */
using UnityEngine;

public class TouchPad : MonoBehaviour {

	public Fader fader;
	
	public virtual void Update () {
		if (Input.GetMouseButtonDown (0) && !Fader.faderLocked) { 
			Fader.touchActive = true;
			 Destroy(this.gameObject);
		}
	}

	public virtual void Main () {
		fader = (Fader)this.gameObject.GetComponent(typeof(Fader));
	}
}
