/*
 * Fades a sprite out once LevelUp sets the static alphaTrigger. Start restores alpha to 1 and
 * clears the trigger.
 */
using UnityEngine;

[System.Serializable]
public class LevelUpFadeOutSprite : MonoBehaviour {

	// Public
	
	public static bool alphaTrigger;
	
	// Private
	
	private float alphaFade;
	
	// Methods

	public virtual void  Start (){
		Color color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		color.a = 1;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
		
		alphaTrigger = false;
		
		alphaFade = 1;
	}
	
	public virtual void  Update (){
		if(alphaTrigger){
			// At 3 per second alpha reaches 0 about 0.33 s after the trigger. Nothing here stops
			// the decrease after that.
			alphaFade -= Time.deltaTime * 3;
			
			Color color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
			color.a = alphaFade;
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
		}
	}
	
	// Required by UnityScript to preserve our "class" javascript behavior
	public virtual void Main() {}
}
