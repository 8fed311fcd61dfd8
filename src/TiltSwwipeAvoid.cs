/*
 * Shows its material at full alpha and hides it on the first frame after another script sets the
 * shared alphaOff flag, which it then clears. Because the flag is static, the first instance to
 * update consumes it, and nothing here restores the alpha.
 */
using UnityEngine;

public class TiltSwwipeAvoid : MonoBehaviour {

	public static bool alphaOff;
	
	public virtual void Start () {
		this.renderer.material.color = new Color( 
		                       renderer.material.color.r , 
		                       renderer.material.color.g,
		                       renderer.material.color.b, 
		                       1 );
	}
	
	public virtual void Update () {
		
		if (alphaOff == true){
		this.renderer.material.color = new Color( 
		                       renderer.material.color.r , 
		                       renderer.material.color.g,
		                       renderer.material.color.b, 
		                       0 );
			alphaOff = false;
		}
	}
}
