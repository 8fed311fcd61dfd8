/*
 * Drives a text indicator that lights up while any of the four NearMiss sources reports both
 * nearMoving and nearColliding. It reads those static flags every frame and publishes the combined
 * result to GameEventHandler.nearMoving. The text colour follows
 * GameEventHandler.globalMaterialNumber. The renderer alpha has three levels: 0 while score text
 * is inactive, 0.3 when idle and 1 when triggered.
 */
using UnityEngine;

[System.Serializable]
public class NearMovingText : MonoBehaviour{
	
	static public  float  volumeLimit;
	
	public GameEventHandler gameEventHandler;
	
	public NearMiss1 nearMiss1;
	
	public NearMiss2 nearMiss2;
	
	public NearMiss3 nearMiss3;
	
	public NearMiss4 nearMiss4;
	
	public NearMissMover nearMissMover;
	
	public Color red;
	
	public Color orange;
	
	private  int  material;
	
	private  int  colorNumber;
	
	private  bool  near1Colliding;
	
	private  bool  near2Colliding;
	
	private  bool  near3Colliding;
	
	private  bool  near4Colliding;
	
	private  bool  near1Moving;
	
	private  bool  near2Moving;
	
	private  bool  near3Moving;
	
	private  bool  near4Moving;
	
	private  float  newVolume;
	
	public virtual void  Start (){
		// The text starts fully invisible and stays so until score text becomes active.
		var  tempColor  =  renderer.material.color;
		tempColor.a = 0;
		renderer.material.color = tempColor;
		newVolume = 0;
		volumeLimit = 0.6f;
	}
	
	public virtual void  Update (){
		near1Colliding = NearMiss1.nearColliding;
		near2Colliding = NearMiss2.nearColliding;
		near3Colliding = NearMiss3.nearColliding;
		near4Colliding = NearMiss4.nearColliding;
		near1Moving = NearMiss1.nearMoving;
		near2Moving = NearMiss2.nearMoving;
		near3Moving = NearMiss3.nearMoving;
		near4Moving = NearMiss4.nearMoving;
		// Material 1 gives red, while 2 and 3 both give orange; any other number keeps whatever
		// colour was set last.
		material = GameEventHandler.globalMaterialNumber;
		if (material == 1) {
			(GetComponent(typeof(TextMesh)) as TextMesh).color = red;
		}
		else {
			if (material == 2) {
				(GetComponent(typeof(TextMesh)) as TextMesh).color = orange;
			}
			else {
				if (material == 3) {
					(GetComponent(typeof(TextMesh)) as TextMesh).color = orange;
				}
			}
		}
		if (GameEventHandler.scoreTextActive){
			// A source counts only when its moving and colliding flags are both set; either flag
			// alone leaves the text dimmed.
			if ((near1Moving && near1Colliding) || (near2Moving && near2Colliding) || (near3Moving && near3Colliding) || (near4Moving && near4Colliding)) {
				var  tempColor  =  renderer.material.color;
				tempColor.a = 1;
				renderer.material.color = tempColor;
				GameEventHandler.nearMoving = true;
				newVolume += Time.deltaTime * 4;
			}
			else {
				var  tempColor  =  renderer.material.color;
				tempColor.a = 0.3f;
				renderer.material.color = tempColor;
				GameEventHandler.nearMoving = false;
				newVolume -= Time.deltaTime * 4;
			}
		}else{
			// With score text inactive, the text is hidden entirely and the shared nearMoving flag
			// is cleared, whatever the sources report.
			var  tempColor  =  renderer.material.color;
			tempColor.a = 0;
			renderer.material.color = tempColor;
			GameEventHandler.nearMoving = false;
		}
	}
	
	/// <summary>
	/// Main fills each reference by looking up that component on this same GameObject; a component
	/// that is not there leaves its field null.
	/// </summary>
	public virtual void  Main (){
		gameEventHandler = gameObject.GetComponent(typeof(GameEventHandler)) as GameEventHandler;
		nearMiss1 = gameObject.GetComponent(typeof(NearMiss1)) as NearMiss1;
		nearMiss2 = gameObject.GetComponent(typeof(NearMiss2)) as NearMiss2;
		nearMiss3 = gameObject.GetComponent(typeof(NearMiss3)) as NearMiss3;
		nearMiss4 = gameObject.GetComponent(typeof(NearMiss4)) as NearMiss4;
		nearMissMover = gameObject.GetComponent(typeof(NearMissMover)) as NearMissMover;
	}
	
}
