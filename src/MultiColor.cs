/*
 * Drives an object's colour and pulse from public static flags. Its material drifts toward grey,
 * black or blue according to colorLerpType; colorSwitch flashes a fixed colour for one frame;
 * colorHold freezes the drift for one second; and scaleUp makes it jump to 1.4 times its size and
 * then shrink back.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MultiColor : MonoBehaviour {
	
	// Public
	
	public static int colorSwitch;
	public static int colorLerpType;
	public static bool colorHold;
	public static bool scaleUp;
	public Color grey;
	public Color black;
	public Color blue;
	public Color white;
	public Color orange;
	
	// Private

	private bool colorHoldCheck;
	private Vector3 initScale;
	
	// Methods

	public virtual void  Start (){
		colorLerpType = 1;
		colorSwitch = 0;
		colorHold = false;
		colorHoldCheck = false;
		
		initScale = transform.localScale;
		
		transform.localScale = initScale;
		scaleUp = false;
		
	}
	
	public virtual void  Update (){
		if(colorSwitch < 1 && !colorHold){
			switch (colorLerpType){
			case 1:
				renderer.material.color = Color.Lerp(renderer.material.color, grey, Time.deltaTime * 4);
				break;
			
			case 2:
				renderer.material.color = Color.Lerp(renderer.material.color, black, Time.deltaTime * 4);
				break;
			
			case 3:
				renderer.material.color = Color.Lerp(renderer.material.color, blue, Time.deltaTime * 4);
				break;
			}
		}
		
		// A flash sets the colour at once and resets colorSwitch to 0. On the next frame the drift
		// resumes from white or orange, unless colorHold is set.
		switch (colorSwitch){
		case 1:
			renderer.material.color = white;
			colorSwitch = 0;
			break;
		
		case 2:
			renderer.material.color = orange;
			colorSwitch = 0;
			break;
				
		case 3:
			renderer.material.color = orange;
			colorSwitch = 0;
			break;
		}
		
		if(colorHold && !colorHoldCheck){
			StartCoroutine(ColorHold());
			colorHoldCheck = true;
		}
		
		if(scaleUp){
			transform.localScale = new Vector3(initScale.x * 1.4f, initScale.y * 1.4f, initScale.z * 1.4f);
			
			scaleUp = false;
		}
		// At 60 fps, a factor of 3 times deltaTime removes about 5 percent of the remaining excess
		// each frame. Once x is no longer above the initial size, the scale is set back to it
		// exactly.
		if(transform.localScale.x > initScale.x)
			transform.localScale = Vector3.Lerp(transform.localScale, initScale, Time.deltaTime * 3);
		else
			transform.localScale = initScale;
	}
	
	public virtual IEnumerator  ColorHold (){
		yield return new WaitForSeconds (1);
		
		colorHoldCheck = false;
		colorHold = false;
	}
	
	// Required by UnityScript to preserve our "class" javascript behavior
	public virtual void Main() {}
}
