/*
 * Clears the text while GameEventHandler.scoreTextActive is false, and recolours it every frame
 * from globalMaterialNumber: 1 is white, 2 is black and 3 is orange.
 */
using UnityEngine;

[System.Serializable]
public class NearScoreText : MonoBehaviour{
	
	public GameEventHandler gameEventHandler;
	
	private  int  material;
	
	public TextMesh text;
	
	public Color white;
	
	public Color black;
	
	public Color orange;
	
	public virtual void  Update (){
		if (!GameEventHandler.scoreTextActive) {
			text.text = "";
		}
		material = GameEventHandler.globalMaterialNumber;
		// Any other material number keeps the last colour that was set.
		if (material == 1) {
			(GetComponent(typeof(TextMesh)) as TextMesh).color = white;
		}
		else {
			if (material == 2) {
				(GetComponent(typeof(TextMesh)) as TextMesh).color = black;
			}
			else {
				if (material == 3) {
					(GetComponent(typeof(TextMesh)) as TextMesh).color = orange;
				}
			}
		}
	}
	
	/// <summary>
	/// Main looks up a GameEventHandler on the same GameObject; the field stays null if there is
	/// none.
	/// </summary>
	public virtual void  Main (){
		gameEventHandler = gameObject.GetComponent(typeof(GameEventHandler)) as GameEventHandler;
	}
}
