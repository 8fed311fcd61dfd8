/*
 * Near-miss score popup: Start shows "near-miss +" with PlanetEventHandler.nearTempScore and
 * zeroes that score, then Update runs two phases keyed by lerpMove. Phase 1 slides at 50 units per
 * second to x -2.5 at the start height. Phase 2 eases toward (-2.5, -2.53), fades alpha by 3 per
 * second, tilts once and destroys the object 0.25 s later.
 */
using UnityEngine;

[System.Serializable]
public class PlanetNearTempScoreText : MonoBehaviour {
	public PlanetEventHandler planetEventHandler;
	public TextMesh text;
	public Color orange;
	private int lerpMove;
	private Vector3 firstPos;
	private Vector3 secondPos;
	private bool destroyTemp;
	private bool alphaOn;
	private int material;

	// Use this for initialization
	public virtual void Start() {
		
		firstPos = new Vector3(-2.5f, transform.position.y, transform.position.z);
		secondPos = new Vector3(-2.5f, -2.53f, transform.position.z);
		text.text = ("near-miss +" + PlanetEventHandler.nearTempScore);
		// Zeroing the score after reading it means each accumulated score appears in one popup
		// only.
		PlanetEventHandler.nearTempScore = 0;
		lerpMove = 1;
		destroyTemp = true;
		material = PlanetEventHandler.globalMaterialNumber;
	}
	
	public virtual void Update() {
		if (!PlanetEventHandler.scoreTextActive) {
			text.text = string.Empty;
		}
		if (lerpMove == 1) {
			transform.position = Vector3.MoveTowards(transform.position, firstPos, Time.deltaTime * 50);
			// Exact equality is reached because MoveTowards lands on the target once the remaining
			// distance fits within one step.
			if (transform.position == firstPos) {
				lerpMove = 2;
			}
		}
		else if (lerpMove == 2) {
			transform.position = Vector3.Lerp(transform.position, secondPos, Time.deltaTime * 20);
			Color temp = renderer.material.color;
			temp.a = renderer.material.color.a - (Time.deltaTime * 3);
			renderer.material.color = temp;
			if (destroyTemp) {
				transform.eulerAngles = new Vector3(0, 0, 2.5f);
				// The destroyTemp guard makes the tilt and the delayed destroy happen once, not
				// every frame of phase 2.
				DestroyTemp();
				destroyTemp = false;
			}
		}
	}
	
	public virtual void DestroyTemp() {
		Destroy(gameObject, 0.25f);
	}
	
	public virtual void Main() {
		this.planetEventHandler = ((PlanetEventHandler)(this.gameObject.GetComponent(typeof(PlanetEventHandler))));
	}
}
