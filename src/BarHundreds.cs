/*
 * Shows one digit sprite chosen by the static number, and plays a short alpha fade when
 * alphaIsTriggered is set. It has no colour easing, and Start leaves the sprite's colour as it is.
 */
using UnityEngine;


[System.Serializable]
public class BarHundreds : MonoBehaviour
{
	
	[System.NonSerialized]
	public static int number;
	
	public Sprite sprite0;
	public Sprite sprite1;
	public Sprite sprite2;
	public Sprite sprite3;
	public Sprite sprite4;
	public Sprite sprite5;
	public Sprite sprite6;
	public Sprite sprite7;
	public Sprite sprite8;
	public Sprite sprite9;

	[System.NonSerialized]	
	public static bool alphaIsTriggered;
	
	private float fade;
	
	private bool notFirst;
	
	public virtual void Start()
	{
		alphaIsTriggered = false;
		
		fade = 1f;
		
		notFirst = false;
	}
	
	public virtual void Update()
	{
		// Numbers outside 0 to 9 match no case and keep whatever sprite was last set.
		switch(number)
		{
			case 0: ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = sprite0; break;
			case 1: ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = sprite1; break;
			case 2: ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = sprite2; break;
			case 3: ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = sprite3; break;
			case 4: ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = sprite4; break;
			case 5: ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = sprite5; break;
			case 6: ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = sprite6; break;
			case 7: ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = sprite7; break;
			case 8: ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = sprite8; break;
			case 9: ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = sprite9; break;
		}
		
		
		// Alpha falls by one per second from 1. Once fade reaches 0.5, after about half a second
		// (30 frames at 60 fps), alpha is set to 0.7 rather than being left near 0.5.
		if(alphaIsTriggered)
		{
			fade -= Time.deltaTime;
			
			Color newColor = ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color;
			newColor.a = fade;
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color = newColor;
			
			if(fade <= 0.5f)
			{
				Color newColor2 = ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color;
				newColor2.a = 0.7f;
				((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color = newColor2;
				
				// Resetting fade and clearing the flag lets a later trigger replay the fade from
				// full alpha.
				fade = 1f;
				alphaIsTriggered = false;
			}
		}
	}
}
