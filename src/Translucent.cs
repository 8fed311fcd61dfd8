/*
 * Holds the material at alpha 0.5. When the shared alphaLerpType is 1 or 2, it fades toward 0.2 or
 * back up to 0.5 at 1 alpha per second, clamping at the limit and resetting the mode to 0.
 */
using UnityEngine;

public class Translucent : MonoBehaviour {

	public static int alphaLerpType;
	
	public virtual void Start () {
		alphaLerpType = 0;
		this.renderer.material.color = new Color (renderer.material.color.r, 
		                                           renderer.material.color.g , 
		                                           renderer.material.color.b, 
		                          0.5f);
	}
	
	public virtual void Update () {
		// Color is a struct, so changes to renderColor take effect only when assigned back to the
		// material.
		Color renderColor = this.renderer.material.color;
		switch (alphaLerpType){
			case 1:
			renderColor.a -= Time.deltaTime;
			this.renderer.material.color = renderColor;
			if (renderColor.a <= 0.2f) {
				renderColor.a = 0.2f;
				this.renderer.material.color = renderColor;
				// The fade from 0.5 to 0.2 takes about 0.3 s. Because the mode is static, the
				// first instance to reach the limit stops the fade for every instance.
				alphaLerpType = 0;
			}
			break;
			
			case 2:
			renderColor.a += Time.deltaTime;
			this.renderer.material.color = renderColor;
			if (renderColor.a >= 0.5f) {
				renderColor.a = 0.5f;
				this.renderer.material.color = renderColor;
				alphaLerpType = 0;
			}
			break;
		}
	}
}
