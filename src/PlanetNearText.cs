/*
 * Near-miss indicator with sound that reads the four classes' static nearColliding flags each
 * frame. While PlanetEventHandler.scoreTextActive is true, any collision makes the text and
 * MissText.alpha opaque, sets PlanetEventHandler.nearActive and ramps the volume up by 4 per
 * second. Without a collision it dims to 0.3 and ramps down. When scoreTextActive is false,
 * everything hides and the volume drops to 0. The volume is clamped to volumeLimit before being
 * applied to the AudioSource.
 */
using UnityEngine;

[System.Serializable]
public class PlanetNearText : MonoBehaviour {
	public PlanetEventHandler planetEventHandler;
	public PlanetNearMiss1 planetNearMiss1;
	public PlanetNearMiss2 planetNearMiss2;
	public PlanetNearMiss3 planetNearMiss3;
	public PlanetNearMiss4 planetNearMiss4;
	public MissText missText;
	public Color orange;
	[System.NonSerialized]
	public static bool audioOn;
	[System.NonSerialized]
	public static float volumeLimit;
	private bool near1Colliding;
	private bool near2Colliding;
	private bool near3Colliding;
	private bool near4Colliding;
	private float newVolume;

	// Use this for initialization
	public virtual void Start() {
		
		Color myColor = renderer.material.color;
		myColor.a = 0;
		renderer.material.color = myColor;
		audioOn = false;
		audio.volume = 0;
		newVolume = 0;
		volumeLimit = 0.6f;
		((TextMesh)this.GetComponent(typeof(TextMesh))).color = orange;
		// Sets MissText's static material value to 2.
		MissText.material = 2;
	}
	
	public virtual void Update() {
		near1Colliding = PlanetNearMiss1.nearColliding;
		near2Colliding = PlanetNearMiss2.nearColliding;
		near3Colliding = PlanetNearMiss3.nearColliding;
		near4Colliding = PlanetNearMiss4.nearColliding;
		// audioOn works as a one-shot request: once it is true, the clip plays a single time and
		// the flag is cleared.
		if (audioOn) {
			audio.Play();
			audioOn = false;
		}
		if (PlanetEventHandler.scoreTextActive) {
			// One colliding object is enough here, and the widened state is not checked.
			if (near1Colliding || near2Colliding || near3Colliding || near4Colliding) {
				Color temp = renderer.material.color;
				temp.a = 1;
				renderer.material.color = temp;
				MissText.alpha = 1;
				PlanetEventHandler.nearActive = true;
				newVolume += Time.deltaTime * 4;
			}
			else {
				Color temp2 = renderer.material.color;
				temp2.a = 0.3f;
				renderer.material.color = temp2;
				MissText.alpha = 0.3f;
				PlanetEventHandler.nearActive = false;
				newVolume -= Time.deltaTime * 4;
			}
		}
		else {
			Color temp3 = renderer.material.color;
			temp3.a = 0;
			renderer.material.color = temp3;
			PlanetEventHandler.nearActive = false;
			MissText.alpha = 0;
			newVolume = 0;
		}
		// At 60 fps about 0.067 is added per frame, so the volume reaches the 0.6 limit after
		// about nine frames, and ramping down stops at 0.
		newVolume = Mathf.Clamp(newVolume, 0, volumeLimit);
		audio.volume = newVolume;
	}
	
	public virtual void Main() {
		this.planetEventHandler = ((PlanetEventHandler)(this.gameObject.GetComponent(typeof(PlanetEventHandler))));
		this.planetNearMiss1 = ((PlanetNearMiss1)(this.gameObject.GetComponent(typeof(PlanetNearMiss1))));
		this.planetNearMiss2 = ((PlanetNearMiss2)(this.gameObject.GetComponent(typeof(PlanetNearMiss2))));
		this.planetNearMiss3 = ((PlanetNearMiss3)(this.gameObject.GetComponent(typeof(PlanetNearMiss3))));
		this.planetNearMiss4 = ((PlanetNearMiss4)(this.gameObject.GetComponent(typeof(PlanetNearMiss4))));
		this.missText = ((MissText)(this.gameObject.GetComponent(typeof(MissText))));
	}
}
