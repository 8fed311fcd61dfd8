/*
 * Starts the block blue and eases it toward the colour picked by the shared colorLerpType, at the
 * same rate of deltaTime times 4. Start does not reset the type, so the static keeps its current
 * value, which is 0 when never set and then matches no branch.
 */
using UnityEngine;

[System.Serializable]
public class SpectrumBlockPlanet : MonoBehaviour{
	
	static public  int  colorLerpType;
	
	public Color darkGrey;
	
	public Color lightGrey;
	
	public Color blue;
	
	public  float  speed;
	
	public virtual void  Start (){
		renderer.material.color = blue;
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
