/*
 * Each spawned arrow tracks its own alpha, while the static alphaOff is shared by every arrow and
 * hides them all at once. Update moves the arrow, steps the fade chosen by fade, then applies
 * alphaOff last so that it overrides the fade.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Spawned 0.75 units right of its spawn point, the arrow drifts right at 1.5 units per second. It
/// fades in, starts fading out after 3.5 seconds, and is destroyed at 5 seconds.
/// </summary>
public class RightArrow : MonoBehaviour
{
	static public bool alphaOff;
	static public float maxAlpha; 
	public float alpha;
	public int fade;
	
	
	void Start ()
	{
		maxAlpha = 0;
		alphaOff = false;
		fade = 1;
		
		alpha = 0;
		Color color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		color.a = alpha;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
		// Moves the clone away from its spawn point once, before the first Update.
		transform.position = new Vector3(transform.position.x + 0.75f, transform.position.y, transform.position.z);
		StartCoroutine(FadeOutDelay());
		Destroy(this.gameObject, 5);
	}
	
	void Update ()
	{
		transform.position = new Vector3(transform.position.x + Time.deltaTime * 1.5f, transform.position.y, transform.position.z);
		if (fade == 1)
		{
			if (alpha >= 1) { }
			else { 
			alpha += Time.deltaTime;
			Color color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
			// The sprite shows six times alpha, so it looks fully opaque once alpha passes about
			// 0.17, while alpha itself climbs to 1 in about one second.
			color.a = alpha * 6;
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color; }
		}
		if (fade == 2)
		{
			if (alpha <= 0) { }
			else { 
				alpha -= Time.deltaTime;
				Color color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
				// While fading out, the sprite shows three times alpha. Starting from 1, it stays
				// opaque until alpha drops below 0.33 and reaches zero about one second in, before
				// the destroy at 5 s.
				color.a = alpha * 3;
				((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color; 
			}
		}
		
		if (alphaOff)
		{
			Color color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
			color.a = 0;
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
		}
	}
	
	
	IEnumerator FadeOutDelay ()
	{
		yield return new WaitForSeconds(3.5f);
		fade = 2;
	}
}
