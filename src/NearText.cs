/*
 * Drives a near-miss text indicator and its audio from the four NearMiss nearColliding flags. Each
 * frame it plays the clip once if the static audioOn was set, and mirrors the material choice into
 * MissText.material. It sets its own alpha and MissText.alpha together: 1 while any source
 * collides, 0.3 otherwise and 0 while score text is inactive. The combined state goes to
 * GameEventHandler.nearActive, and the audio volume ramps toward that state.
 */
using UnityEngine;

[System.Serializable]
public class NearText : MonoBehaviour{
	
	static public  bool  audioOn;
	
	static public  float volumeLimit;
	
	public GameEventHandler gameEventHandler;
	
	public NearMiss1 nearMiss1;
	
	public NearMiss2 nearMiss2;
	
	public NearMiss3 nearMiss3;
	
	public NearMiss4 nearMiss4;
	
	public MissText missText;
	
	public Color red;
	
	public Color orange;
	
	private  int  material;
	
	private  int  colorNumber;
	
	private  bool  near1Colliding;
	
	private  bool  near2Colliding;
	
	private  bool  near3Colliding;
	
	private  bool  near4Colliding;
	
	private  float  newVolume;
	
	public virtual void  Start (){
		var  tempColor  =  renderer.material.color;
		tempColor.a = 0;
		renderer.material.color = tempColor;
		// Start hides the text and silences the audio; volumeLimit of 0.6 caps the volume ramp.
		audioOn = false;
		audio.volume = 0;
		newVolume = 0;
		volumeLimit = 0.6f;
	}
	
	public virtual void  Update (){
		near1Colliding = NearMiss1.nearColliding;
		near2Colliding = NearMiss2.nearColliding;
		near3Colliding = NearMiss3.nearColliding;
		near4Colliding = NearMiss4.nearColliding;
		// audioOn acts as a one-shot request: clearing it right after Play means each request
		// starts the clip only once.
		if (audioOn == true) {
			audio.Play();
			audioOn = false;
		}
		material = GameEventHandler.globalMaterialNumber;
		if (material == 1) {
			(GetComponent(typeof(TextMesh)) as TextMesh).color = red;
			MissText.material = 1;
		}
		else {
			if (material == 2) {
				(GetComponent(typeof(TextMesh)) as TextMesh).color = orange;
				MissText.material = 2;
			}
			else {
				if (material == 3) {
					(GetComponent(typeof(TextMesh)) as TextMesh).color = orange;
					MissText.material = 3;
				}
			}
		}
		colorNumber = GameEventHandler.globalMaterialNumber;
		if (GameEventHandler.scoreTextActive){
			if (near1Colliding || near2Colliding || near3Colliding || near4Colliding) {
				var  tempColor  =  renderer.material.color;
				tempColor.a = 1;
				renderer.material.color = tempColor;
				MissText.alpha = 1;
				GameEventHandler.nearActive = true;
				// The volume rises at 4 per second, so from silence it reaches the 0.6 cap in 0.15
				// seconds, about 9 frames at 60 frames per second.
				newVolume += Time.deltaTime * 4;
			}
			else {
				var  tempColor  =  renderer.material.color;
				tempColor.a = 0.3f;
				renderer.material.color = tempColor;
				MissText.alpha = 0.3f;
				GameEventHandler.nearActive = false;
				newVolume -= Time.deltaTime * 4;
			}
		}else{
			var  tempColor  =  renderer.material.color;
			tempColor.a = 0;
			renderer.material.color = tempColor;
			GameEventHandler.nearActive = false;
			MissText.alpha = 0;
			// Setting the volume to 0 here silences the audio at once instead of fading it out.
			newVolume = 0;
		}
		// Clamping after every branch keeps newVolume between 0 and volumeLimit, so a long
		// collision cannot build up extra volume that would delay the fade-out.
		newVolume = Mathf.Clamp(newVolume, 0, volumeLimit);
		audio.volume = newVolume;
	}
	
	/// <summary>
	/// Main looks up each reference on the same GameObject; a missing component leaves its field
	/// null.
	/// </summary>
	public virtual void  Main (){
		gameEventHandler = gameObject.GetComponent(typeof(GameEventHandler)) as GameEventHandler;
		nearMiss1 = gameObject.GetComponent(typeof(NearMiss1)) as NearMiss1;
		nearMiss2 = gameObject.GetComponent(typeof(NearMiss2)) as NearMiss2;
		nearMiss3 = gameObject.GetComponent(typeof(NearMiss3)) as NearMiss3;
		nearMiss4 = gameObject.GetComponent(typeof(NearMiss4)) as NearMiss4;
		missText = gameObject.GetComponent(typeof(MissText)) as MissText;
	}
	
}
