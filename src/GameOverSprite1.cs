/*
 * Fades a sprite from half to low opacity shortly after it appears. Start sets alpha to 0.5 and
 * starts a coroutine that arms alphaTrigger after 0.25 s; from then on Update lowers alpha by 3
 * per second until it is clamped at 0.15.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameOverSprite1 : MonoBehaviour {

	// Private

	private bool alphaTrigger;
	private float alphaFade;
	
	// Methods

	public virtual void  Start (){
		Color color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		color.a = 0.5f;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
		
		alphaTrigger = false;
		
		StartCoroutine(FadeDelay());
		
		alphaFade = 0.5f;
	}
	
	public virtual IEnumerator  FadeDelay (){
		yield return new WaitForSeconds (0.25f);
		
		alphaTrigger = true;
	}
	
	public virtual void  Update (){
		if(alphaTrigger){
			alphaFade -= Time.deltaTime * 3;
			
			Color color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
			color.a = alphaFade;
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
			
			// Going from 0.5 to 0.15 at 3 per second takes about 0.12 s. The last frame can
			// overshoot, so alpha is pinned at 0.15 and the flag is cleared, which ends the fade
			// for good.
			if(alphaFade <= 0.15f){
				color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
				color.a = 0.15f;
				((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
				
				alphaTrigger = false;
			}
		}
	}
	
	// Required by UnityScript to preserve our "class" javascript behavior
	public virtual void Main() {}
}
