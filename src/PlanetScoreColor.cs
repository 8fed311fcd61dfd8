/*
 * Pulses a score display: setting the static scaleUp flag snaps the object to orange at 1.3 times
 * its start scale. Each frame, Update then eases the colour back to lightBlue at rate 8 and the
 * scale back to the start at rate 15.
 */
using UnityEngine;

[System.Serializable]
public class PlanetScoreColor : MonoBehaviour {
	public Color lightBlue;
	public Color orange;
	private Vector3 initScale;
	[System.NonSerialized]
	public static bool scaleUp;

	// Use this for initialization
	public virtual void Start() {
		initScale = transform.localScale;
		transform.localScale = initScale;
		renderer.material.color = lightBlue;
		scaleUp = false;
	}
	
	public virtual void Update() {
		renderer.material.color = Color.Lerp(renderer.material.color, lightBlue, Time.deltaTime * 8);
		if (scaleUp) {
			renderer.material.color = orange;
			transform.localScale = new Vector3(initScale.x * 1.3f, initScale.y * 1.3f, initScale.z * 1.3f);
			// Clearing the flag makes each request trigger a single pulse.
			scaleUp = false;
		}
		if (transform.localScale.x > initScale.x) {
			transform.localScale = Vector3.Lerp(transform.localScale, initScale, Time.deltaTime * 15);
		}
		else {
			// Whenever x is not above the start width, the scale is held exactly at initScale.
			transform.localScale = initScale;
		}
	}
	
	public virtual void Main() {
	}
}
