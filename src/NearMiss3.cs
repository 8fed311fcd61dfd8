/*
 * Keeps a trigger zone at a barrier's position each frame and exposes its state through static
 * flags. While scaleUp is set, the zone widens to x scale 6 and nearMoving is set. Touching a
 * Fader-tagged collider sets nearColliding to the value of nearActive, and leaving that collider
 * clears it.
 */
using UnityEngine;

[System.Serializable]
public class NearMiss3 : MonoBehaviour {

	// Public

	public static bool scaleUp;
	public static bool destroy;
	public static bool nearActive;
	public static bool nearColliding;
	public static bool nearMoving;
	public NearText nearText;
	public GameObject barrier;
	
	// Private

	private float initScale;
	
	// Methods

	public virtual void  Start (){
		scaleUp = false;
		nearColliding = false;
		nearActive = false;
		nearMoving = false;
		
		initScale = transform.localScale.x;
	}
	
	public virtual void  Update (){
		transform.position = barrier.transform.position;
		
		// Start does not reset destroy, so while it stays true every new instance removes itself.
		// Destroy takes effect after this frame, so the scale code below still runs.
		if(destroy)
			Destroy(gameObject);
		
		if(scaleUp){
			Vector3 scale = transform.localScale;
			scale.x = 6;
			transform.localScale = scale;
			
			nearMoving = true;
		} else {
			Vector3 scale = transform.localScale;
			scale.x = initScale;
			transform.localScale = scale;
			
			nearMoving = false;
		}
	}
	
	public virtual void  OnTriggerStay ( Collider other  ){
		if(other.tag == "Fader" && nearActive)
			nearColliding = true;
		else
		if(other.tag == "Fader" && !nearActive)
			nearColliding = false;
	}
	
	public virtual void  OnTriggerExit ( Collider other  ){
		if(other.tag == "Fader")
			nearColliding = false;
	}
	
	// Required by UnityScript to preserve our "class" javascript behavior
	public virtual void Main() {
		nearText = ((NearText)gameObject.GetComponent(typeof(NearText)));
	}
}
