/*
 * Moves the title-screen fader sideways using the scheme stored in the ControlType preference: 1
 * is the accelerometer, 2 follows the mouse or touch point, and 3 uses the LEFT and RIGHT buttons.
 * The static faderLocked flag blocks movement for the first four seconds after Start, and
 * following the pointer also needs touchActive. Any other control type moves nothing. Every frame
 * ends by clamping x to the range -5.25 to 5.25.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StartFader : MonoBehaviour {
	[System.NonSerialized]
	public static bool touchActive;
	[System.NonSerialized]
	public static bool faderLocked;
	[System.NonSerialized]
	public static int controlType;
	private int speed;
	private Vector3 mousePos;
	private Vector3 newMousePos;
	public StartFader(){
		speed=10;
	}
	public virtual void Start() {
		faderLocked=true;
		controlType=1;
		touchActive=true;
		StartCoroutine(LockDelay());
	}
	public virtual IEnumerator LockDelay() {
		yield return new WaitForSeconds(4);
		faderLocked=false;
	}
	public virtual void Update() {
		controlType = PlayerPrefs.GetInt("ControlType");
		switch (controlType) {
		case 1:
			Vector3 moveVector=Vector3.zero;
			moveVector.x = Input.acceleration.x;
			// Tilt within 0.035 either way is a dead zone; beyond it, the raw accelerometer x is
			// added to the position every frame, so the speed depends on the frame rate.
			if ( (moveVector.x<-0.035f&&!faderLocked) || (moveVector.x>0.035f&&!faderLocked) ) {
				Vector3 temp = transform.position;
				temp.x = transform.position.x + moveVector.x;
				transform.position = temp;
			}
			break;			
		case 2:
			if (!faderLocked&&touchActive) {
				if ( (transform.position.x<5.25f) || (transform.position.x>-5.25f) ) {
					// A depth of 5 places the screen point five units in front of the main camera
					// before it is converted to world space; only its x is used.
					mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 5);
					newMousePos = Camera.main.ScreenToWorldPoint(mousePos);
					Vector3 temp2 = transform.position;
					// The lerp factor is (10/2)*deltaTime, so at 60 fps the fader covers about 8
					// percent of the gap to the pointer each frame.
					temp2.x = Mathf.Lerp(transform.position.x, newMousePos.x, (speed/2) * Time.deltaTime);
					transform.position = temp2;
				}
			}
			break;
		case 3:
			if (Input.GetButton("LEFT")) {
				if (transform.position.x > -5.25f&&!faderLocked) {
					// Translate works in the object's local space, so this moves along local y at
					// speed units per second, while the bounds check uses world x.
					transform.Translate( new Vector3(0, speed, 0) * Time.deltaTime );
				}
			}
			if (Input.GetButton("RIGHT")) {
				if (transform.position.x < 5.25f&&!faderLocked) {
					transform.Translate( new Vector3(0, -speed, 0) * Time.deltaTime );
				}
			}
			break;
		}
		Vector3 temp3 = transform.position;
		// The clamp applies after every scheme, including tilt, which has no bounds check of its
		// own.
		temp3.x = Mathf.Clamp(transform.position.x, -5.25f, 5.25f);
		transform.position = temp3;
	}
}
