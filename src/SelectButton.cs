/*
 * Drives the title-screen select button. While the static buttonActive is true, the button slides
 * up into view, and while it is false it slides back down. A press pulses its scale once and
 * starts the scene load that matches the current Walls.mode. Each handled press clears
 * pressActive, so only the first one counts. The press hands off to StartTitleBG through its
 * static load flags and sets the sprite and spectrum colour modes for the chosen scene.
 */
using UnityEngine;

[System.Serializable]
public class SelectButton : MonoBehaviour {
	[System.NonSerialized]
	public static bool buttonActive;
	public Walls walls;
	public StartTitleBG startTitleBG;
	public SelectButtonSprite selectButtonSprite;
	public SpectrumBlockStart spectrumBlockStart;
	public AudioClip donk;
	private int mode;
	private Vector3 lerpPos;
	private Vector3 firstPos;
	private bool pressActive;
	private Vector3 initScale;
	private Vector3 secondScale;
	private bool pulse;
	private float height;
	private float width;
	public virtual void Start() {
		buttonActive = false;
		// The hidden and shown positions keep the current z, so the slide stays in the button's
		// depth layer.
		firstPos=new Vector3(0.2f, -8.08f, transform.position.z);
		lerpPos=new Vector3(0, -3.47f, transform.position.z);
		pressActive=true;
		initScale = transform.localScale;
		// The pulse starts 0.5 above the resting scale and shrinks by 0.1 per frame, so a resting
		// y of 1 shows 1.5, 1.4 and so on, and resets once it drops below 1, about six frames
		// later regardless of frame time.
		height = initScale.y + .5f;
		width = initScale.x + .5f;
		pulse = false;
		SpectrumBlockStart.colorLerpType = 2;
	}
	public virtual void Update() {
		mode = Walls.mode;
		if (buttonActive) {
			// A lerp factor of deltaTime*10 covers a fixed share of the remaining distance each
			// frame, giving an ease-out slide that approaches the target without landing on it
			// exactly.
			transform.position=Vector3.Lerp(transform.position, lerpPos, Time.deltaTime*10);
		}
		if (!buttonActive) {
			transform.position=Vector3.Lerp(transform.position, firstPos, Time.deltaTime*10);
		}
		if (pulse) {
			transform.localScale = new Vector3(width, height, transform.localScale.z);
			height -= .1f;
			width -= .1f;
			if (height < initScale.y) {
				transform.localScale = initScale;
				height = initScale.y + .5f;
				width = initScale.x + .5f;
				pulse=false;
			}
		}
	}
	public virtual void OnMouseDown() {
		if (pressActive) {
			// Modes 1 to 3 each start a different scene load; mode 4 and any other value do
			// nothing and leave the button pressable.
			switch (mode) {
			case 1:
				SelectButtonSprite.alphaType=2;
				pressActive=false;
				pulse=true;
				this.audio.PlayOneShot(donk);
				StartTitleBG.fadeOutLoad=true;
				SpectrumBlockStart.colorLerpType = 2;
				break;
			case 2:
				SelectButtonSprite.alphaType=2;
				pressActive=false;
				pulse=true;
				this.audio.PlayOneShot(donk);
				StartTitleBG.spaceLoad=true;
				SpectrumBlockStart.colorLerpType = 1;
				break;
			case 3:
				SelectButtonSprite.alphaType=2;
				pressActive=false;
				pulse=true;
				this.audio.PlayOneShot(donk);
				StartTitleBG.planetLoad=true;
				SpectrumBlockStart.colorLerpType = 3;
				break;
			case 4:
				break;
			}
		}
	}
	public virtual void Main() {
		walls = (Walls)gameObject.GetComponent(typeof(Walls));
		startTitleBG = (StartTitleBG)gameObject.GetComponent(typeof(StartTitleBG));
		selectButtonSprite = (SelectButtonSprite)gameObject.GetComponent(typeof(SelectButtonSprite));
		spectrumBlockStart = (SpectrumBlockStart)gameObject.GetComponent(typeof(SpectrumBlockStart));
	}
}
