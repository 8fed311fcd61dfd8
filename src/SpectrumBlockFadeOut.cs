/*
 * Starts the block light grey, then each frame eases its colour toward the target picked by the
 * shared colorLerpType, covering deltaTime times 4 of the gap. Start sets the type to 0, which
 * matches no branch, so the colour holds until another value is set.
 */
using UnityEngine;

[System.Serializable]
public class SpectrumBlockFadeOut : MonoBehaviour{
	
	static public  int  colorLerpType;
	
	public Color darkGrey;
	
	public Color lightGrey;
	
	public Color blue;
	
	public  float  speed;
	
	public virtual void  Start (){
		colorLerpType = 0;
		renderer.material.color = lightGrey;
	}
	
	// dark grey: 1, light grey: 2, blue: 3
	public virtual void  Update (){
		if (colorLerpType == 1) {
			renderer.material.color = Color.Lerp(renderer.material.color, darkGrey, Time.deltaTime * 4);
		}else if (colorLerpType == 2) {
			renderer.material.color = Color.Lerp(renderer.material.color, lightGrey, Time.deltaTime * 4);
		}else if (colorLerpType == 3) {
			renderer.material.color = Color.Lerp(renderer.material.color, blue, Time.deltaTime * 4);
		}
	}
}
