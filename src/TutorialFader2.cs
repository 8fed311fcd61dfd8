/*
 * Positions the player's fader along x. While the static faderLockedType is 0 and faderPaused is
 * false, the saved ControlType picks the input: 1 tilt, 2 touch or mouse drag, 3 the LEFT and
 * RIGHT buttons. Values 1 to 4 instead ease the fader toward fixed points and block input.
 * TutorialEventHandler2 drives these statics, and every frame ends by clamping x.
 */
using UnityEngine;

[System.Serializable]
public class TutorialFader2 : MonoBehaviour {
	[System.NonSerialized]
	public static int gameMode;
	[System.NonSerialized]
	public static bool touchActive;
	[System.NonSerialized]
	public static bool audioOn;
	[System.NonSerialized]
	public static int faderLockedType;
	[System.NonSerialized]
	public static float hihatVolume;
	[System.NonSerialized]
	public static bool faderPaused;
	public TutorialEventHandler2 tutorialEventHandler2;
	public Color white;
	private float multiplier;
  private float speed;
  private Vector3 mousePos;
  private Vector3 newMousePos;
  private int controlType;
  private Vector3 defaultPos1;
  private Vector3 defaultPos2;
  private Vector3 defaultPos3;
  private Vector3 defaultPos4;

  public TutorialFader2() {
    speed = 10F;
  }

  public virtual void Start() {
    defaultPos1 = new Vector3(-5.28F, 0, 0);
    defaultPos2 = new Vector3(-3.7F, 0, 0);
    defaultPos3 = new Vector3(0, 0, 0);
    defaultPos4 = new Vector3(5.28F, 0, 0);
    transform.position = defaultPos2;
    touchActive = false;
    audioOn = false;
    // The fader starts locked at the centre until TutorialEventHandler2 sets faderLockedType to 0.
    faderLockedType = 3;
		multiplier = 1.1F;
    controlType = PlayerPrefs.GetInt("ControlType");
		faderPaused = false;
  }

  public virtual void Update() {
    if (audioOn) {
      audio.Play();
      audioOn = false;
    }

    switch (faderLockedType) {
      case 1:
        // Lerp t is deltaTime × 20, which closes about a third of the gap per frame at 60 fps.
        transform.position = Vector3.Lerp(transform.position, defaultPos1, Time.deltaTime * 20);
        break;
      case 2:
        transform.position = Vector3.Lerp(transform.position, defaultPos2, Time.deltaTime * 20);
        break;
      case 3:
        transform.position = Vector3.Lerp(transform.position, defaultPos3, Time.deltaTime * 20);
	break;
      case 4:
	transform.position = Vector3.Lerp(transform.position, defaultPos4, Time.deltaTime * 20);
	break;
    }

    switch (controlType) {
      case 1:
        Vector3 tempAccel = Vector3.zero;
        tempAccel.x = Input.acceleration.x * multiplier;
        // Tilt scaled by multiplier is ignored inside ±0.035. Past that, x moves by the scaled
        // tilt times multiplier again: 0.1 → 0.11 → 0.121 units per frame.
        if (tempAccel.x < -0.035F && (faderLockedType == 0) && !faderPaused || tempAccel.x > 0.035F && (faderLockedType == 0) && !faderPaused)
        	transform.position = new Vector3(transform.position.x + tempAccel.x * multiplier, transform.position.y, transform.position.z);
        break;
      case 2:
        // Clearing touchActive while locked means a new press is needed after each unlock.
        if (faderLockedType > 0) touchActive = false;
        if ((faderLockedType == 0) && touchActive)
          if ((transform.position.x < 7.25F) || transform.position.x > -7.25F)
	  	if (!faderPaused) {
          	// Depth 5 sets how far in front of the camera the screen point is projected. Only the
          	// resulting x is followed.
          	mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 5);
		        newMousePos = Camera.main.ScreenToWorldPoint(mousePos);
        		// Eases toward the pointer by speed/2 × deltaTime × multiplier of the gap, about
        		// 9% per frame at 60 fps.
        		transform.position = new Vector3(Mathf.Lerp(transform.position.x, newMousePos.x, (speed / 2) * (Time.deltaTime * multiplier)), transform.position.y, transform.position.z);
		}
        break;
      case 3:
        // Translate moves along the object's local y axis, so the object's rotation decides the
        // world direction. The x checks stop button input at the edges.
        if (Input.GetButton("LEFT")) if (transform.position.x > -7.25F && (faderLockedType == 0)) transform.Translate(new Vector3(0, speed, 0) * (Time.deltaTime * multiplier));
	if (Input.GetButton("RIGHT")) if (transform.position.x < 7.25F && (faderLockedType == 0)) transform.Translate(new Vector3(0, -speed, 0) * (Time.deltaTime * multiplier));
        break;
    }

    // The final clamp holds x within -7.25 to 7.25, whatever moved it this frame.
    transform.position = new Vector3(Mathf.Clamp(transform.position.x, -7.25F, 7.25F), transform.position.y, transform.position.z);
  }

  public virtual void Main() {
    tutorialEventHandler2 = (TutorialEventHandler2) gameObject.GetComponent(typeof(TutorialEventHandler2));
  }
}
