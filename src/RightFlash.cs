/*
 * Flashes once when an object tagged Fader enters its trigger. It sets alpha to 1, raises the
 * static hit and starts growing its height, while alpha fades by 1.5 per second.
 */
using UnityEngine;

[System.Serializable]
public class RightFlash : MonoBehaviour{
	
	static public  bool  hit;
	
	public  bool  hitOpen;
	
	public  bool  scale;
	
	public  float  height;
	
	public virtual void  Start (){
		hitOpen = true;
		hit = false;
		var  tempColor  =  renderer.material.color;
		tempColor.a = 0;
		renderer.material.color = tempColor;
		height = 2;
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		// hitOpen is cleared on the first hit, so later entries do nothing.
		if (other.tag == "Fader" && hitOpen){
			var  tempColor  =  renderer.material.color;
			tempColor.a = 1.0f;
			renderer.material.color = tempColor;
			scale = true;
			hit = true;
			hitOpen = false;
		}
	}
	
	public virtual void  Update (){
		var  tempColor  =  renderer.material.color;
		tempColor.a -= Time.deltaTime * 1.5f;
		renderer.material.color = tempColor;
		// Height grows by 0.3 per frame, not per second: the applied y goes 2, 2.3, and so on up
		// to about 5.9, over roughly 14 frames.
		if (scale && height < 6){
			transform.localScale = new Vector3(1.5f, height, 0.5f);
			height += 0.3f;
		}
	}
}
