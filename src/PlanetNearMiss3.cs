/*
 * Keeps this trigger object at the barrier's position every frame and shares its state through
 * static flags, so every instance of the class reads and writes the same values. Update turns
 * scaleUp into an x scale of 5 with nearMoving set, or restores the start width and clears
 * nearMoving. The trigger callbacks set nearColliding from contact with a Fader-tagged collider,
 * gated on nearActive.
 */
using UnityEngine;

[System.Serializable]
public class PlanetNearMiss3 : MonoBehaviour {
	public PlanetNearText planetNearText;
	public GameObject barrier;
	private float initScale;
	[System.NonSerialized]
	public static bool scaleUp;
	[System.NonSerialized]
	public static bool destroy;
	[System.NonSerialized]
	public static bool nearActive;
	[System.NonSerialized]
	public static bool nearColliding;
	[System.NonSerialized]
	public static bool nearMoving;

	// Use this for initialization
	public virtual void Start() {
		// Start resets every shared flag except destroy.
		scaleUp = false;
		nearColliding = false;
		nearActive = false;
		nearMoving = false;
		initScale = transform.localScale.x;
	}
	
	public virtual void Update() {
		transform.position = barrier.transform.position;
		// Destroy takes effect after this frame, so the scaling below still runs once more.
		if (destroy) {
			Destroy(gameObject);
		}
		if (scaleUp) {
			Vector3 temp2 = transform.localScale;
			temp2.x = 5;
			transform.localScale = temp2;
			nearMoving = true;
		}
		else {
			Vector3 temp3 = transform.localScale;
			temp3.x = initScale;
			transform.localScale = temp3;
			nearMoving = false;
		}
	}
	
	public virtual void OnTriggerStay(Collider other) {
		if (other.tag == "Fader" && nearActive == true) {
			nearColliding = true;
		}
		else if (other.tag == "Fader" && nearActive == false) {
			nearColliding = false;
		}
	}
	
	public virtual void OnTriggerExit(Collider other) {
		if (other.tag == "Fader") {
			nearColliding = false;
		}
	}
	
	public virtual void Main() {
		this.planetNearText = ((PlanetNearText)(this.gameObject.GetComponent(typeof(PlanetNearText))));
	}
}
