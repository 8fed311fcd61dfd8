/*
 * Colours and pulses the score display from public statics. colorLerpType picks a resting colour
 * that the display eases toward. colorSwitch asks for a one-frame jump to white or orange. scaleUp
 * pops the scale to 1.3 times its start value, after which it eases back. colorHold pauses the
 * easing.
 */
using UnityEngine;

[System.Serializable]
public class ScoreColor : MonoBehaviour{
	
	static public  int  colorSwitch;
	
	static public  int  colorLerpType;
	
	static public  bool  colorHold;
	
	static public  bool  scaleUp;
	
	public Color grey;
	
	public Color black;
	
	public Color blue;
	
	public Color white;
	
	public Color orange;
	
	private  Vector3  initScale;
	
	public virtual void  Start (){
		colorLerpType = 1;
		colorSwitch = 0;
		initScale = transform.localScale;
		transform.localScale = initScale;
		scaleUp = false;
	}
	
	// grey: 1, black: 2, blue: 3
	public virtual void  Update (){
		// Easing runs only when no jump is pending and colorHold is false.
		if (colorSwitch < 1 && !colorHold) {
			if (colorLerpType == 1) {
				renderer.material.color = Color.Lerp(renderer.material.color, grey, Time.deltaTime * 4);
			}else if (colorLerpType == 2) {
				renderer.material.color = Color.Lerp(renderer.material.color, black, Time.deltaTime * 4);
			}else if (colorLerpType == 3) {
				renderer.material.color = Color.Lerp(renderer.material.color, blue, Time.deltaTime * 4);
			}
		}
		// white time: 1, orange time: 2
		if (colorSwitch == 1) {
			renderer.material.color = white;
			colorSwitch = 0;
		}else if (colorSwitch == 2) {
			renderer.material.color = orange;
			colorSwitch = 0;
		}else if (colorSwitch == 3) {
			renderer.material.color = orange;
			colorSwitch = 0;
		}
		if (scaleUp) {
			transform.localScale = new Vector3 (initScale.x * 1.3f, initScale.y * 1.3f, initScale.z * 1.3f);
			scaleUp = false;
		}
		// The lerp at deltaTime times 15 removes about a quarter of the extra size per frame at 60
		// frames per second; whenever x is not above the start value, the scale is restored
		// exactly.
		if (transform.localScale.x > initScale.x) {
			transform.localScale = Vector3.Lerp(transform.localScale, initScale, Time.deltaTime * 15);
		}else {
			transform.localScale = initScale;
		}
	}
	
}
