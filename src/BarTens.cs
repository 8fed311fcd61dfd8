/*
 * Shows one digit sprite, chosen by the static number, and tints it through shared static fields.
 * Setting alphaIsTriggered plays a short fade that ends pinned at half alpha, and a colorLerpType
 * of 1 or 2 eases the colour toward grey or lightBlue. Update runs the sprite choice, then the
 * fade, then the colour easing each frame. Start clears the fields and paints the sprite grey.
 */
using UnityEngine;


[System.Serializable]
public class BarTens : MonoBehaviour
{
	
	[System.NonSerialized]
	public static int number;
	
	public Color grey;
	public Color lightBlue;
	
	/// <summary>
	/// Update chooses among these by matching the value of number.
	/// </summary>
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
	public static int colorLerpType;
	
	[System.NonSerialized]
	public static bool alphaIsTriggered;
	
	private float fade;
	
	public virtual void Start()
	{
		alphaIsTriggered = false;
		
		fade = 1f;
		
		colorLerpType = 0;
		
		((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color = grey;
	}
	
	public virtual void Update()
	{
		// A number outside 0 to 9 hits no case and leaves the previous sprite showing. Each frame
		// reassigns the sprite even if number is unchanged.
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
		
		// Alpha falls by one per second from 1 and is pinned at 0.5 after about half a second.
		// fade is then reset, so a later trigger fades again.
		if(alphaIsTriggered)
		{
			fade -= Time.deltaTime;
			
			Color newColor = ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color;
			newColor.a = fade;
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color = newColor;
		
			if(fade <= 0.5f)
			{
				// Setting alpha to exactly 0.5 hides the last frame's overshoot; for example, a
				// fade of 0.48 is shown as 0.5.
				Color newColor2 = ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color;
				newColor2.a = 0.5f;
				((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color = newColor2;
				
				fade = 1f;
				alphaIsTriggered = false;
			}
		}
		
		
		// Color.Lerp also moves alpha, so an active case draws alpha toward the target colour's
		// alpha after the fade has written it this frame.
		switch(colorLerpType)
		{
			case 1: ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color = Color.Lerp(((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color, grey, Time.deltaTime*10); break;
			case 2: ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color = Color.Lerp(((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color, lightBlue, Time.deltaTime*10); break;
		}
	}
}
