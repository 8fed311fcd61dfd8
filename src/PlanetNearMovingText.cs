/*
 * Shows the moving near-miss text by copying, each frame, the nearColliding and nearMoving flags
 * of the four near-miss classes. While PlanetEventHandler.scoreTextActive is true, the text turns
 * opaque and PlanetEventHandler.nearMoving is set when some object is both widened and touching a
 * Fader. Otherwise it dims to 0.3 alpha and the flag is cleared. When scoreTextActive is false,
 * the text is hidden and the flag is cleared.
 */
using UnityEngine;

[System.Serializable]
public class PlanetNearMovingText : MonoBehaviour {
	public PlanetEventHandler planetEventHandler;
	public PlanetNearMiss1 planetNearMiss1;
	public PlanetNearMiss2 planetNearMiss2;
	public PlanetNearMiss3 planetNearMiss3;
	public PlanetNearMiss4 planetNearMiss4;
	public Color orange;
	[System.NonSerialized]
	public static float volumeLimit;
	private int material;
	private bool near1Colliding;
	private bool near2Colliding;
	private bool near3Colliding;
	private bool near4Colliding;
	private bool near1Moving;
	private bool near2Moving;
	private bool near3Moving;
	private bool near4Moving;
	private float newVolume;

	// Use this for initialization
	public virtual void Start() {
		
		// Alpha starts at 0, so the text stays hidden until the first Update decides its state.
		Color myColor = renderer.material.color;
		myColor.a = 0;
		renderer.material.color = myColor;
		newVolume = 0;
		volumeLimit = 0.6f;
		((TextMesh)this.GetComponent(typeof(TextMesh))).color = orange;
	}
	
	public virtual void Update() {
		near1Colliding = PlanetNearMiss1.nearColliding;
		near2Colliding = PlanetNearMiss2.nearColliding;
		near3Colliding = PlanetNearMiss3.nearColliding;
		near4Colliding = PlanetNearMiss4.nearColliding;
		near1Moving = PlanetNearMiss1.nearMoving;
		near2Moving = PlanetNearMiss2.nearMoving;
		near3Moving = PlanetNearMiss3.nearMoving;
		near4Moving = PlanetNearMiss4.nearMoving;
		
		if (PlanetEventHandler.scoreTextActive) {
			// The flags pair up per object, so object 1 being widened while only object 3 collides
			// does not count.
			if ((near1Moving && near1Colliding) || (near2Moving && near2Colliding) || (near3Moving && near3Colliding) || (near4Moving && near4Colliding)) {
				Color temp = renderer.material.color;
				temp.a = 1;
				renderer.material.color = temp;
				PlanetEventHandler.nearMoving = true;
				// newVolume changes by 4 per second, which is about 0.067 per frame at 60 fps.
				newVolume += Time.deltaTime * 4;
			}
			else {
				Color temp2 = renderer.material.color;
				temp2.a = 0.3f;
				renderer.material.color = temp2;
				PlanetEventHandler.nearMoving = false;
				newVolume -= Time.deltaTime * 4;
			}
		}
		else {
			Color temp3 = renderer.material.color;
			temp3.a = 0;
			renderer.material.color = temp3;
			PlanetEventHandler.nearMoving = false;
		}
	}
	
	public virtual void Main() {
		// Replaces the inspector references with components found on this same GameObject.
		this.planetEventHandler = ((PlanetEventHandler)(this.gameObject.GetComponent(typeof(PlanetEventHandler))));
		this.planetNearMiss1 = ((PlanetNearMiss1)(this.gameObject.GetComponent(typeof(PlanetNearMiss1))));
		this.planetNearMiss2 = ((PlanetNearMiss2)(this.gameObject.GetComponent(typeof(PlanetNearMiss2))));
		this.planetNearMiss3 = ((PlanetNearMiss3)(this.gameObject.GetComponent(typeof(PlanetNearMiss3))));
		this.planetNearMiss4 = ((PlanetNearMiss4)(this.gameObject.GetComponent(typeof(PlanetNearMiss4))));
	}
}
