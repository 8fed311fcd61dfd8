/*
 * Fades a sprite out from 0.9 alpha once LevelUp sets the static alphaTrigger, which Start clears.
 */
using UnityEngine;

[System.Serializable]
public class LevelUpSpaceSprite : MonoBehaviour {

	public static bool alphaTrigger;
	
	private float alphaFade;
	
	// Methods

	public virtual void  Start (){
		Color color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		color.a = 0.9f;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
		
		alphaTrigger = false;
		
		alphaFade = 0.9f;
	}
	
	public virtual void  Update (){
		if(alphaTrigger){
			// At 2 per second the starting alpha of 0.9 reaches 0 after about 0.45 s, slower than
			// the companion fade at 3 per second.
			alphaFade -= Time.deltaTime * 2;
			
			Color color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
			color.a = alphaFade;
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
		}
	}
	
	// Required by UnityScript to preserve our "class" javascript behavior
	public virtual void Main() {}
}
