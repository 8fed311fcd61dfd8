/*
 * Tints this sprite through shared static fields. Setting alphaIsTriggered plays a short fade that
 * settles at half alpha, and a colorLerpType of 1 or 2 eases the colour toward the grey or
 * lightBlue set on the component. Start clears both fields and paints the sprite grey.
 */
using UnityEngine;


[System.Serializable]
public class BarColon : MonoBehaviour
{

	[System.NonSerialized]
	public static int number;
	
	public Color grey;
	public Color lightBlue;
	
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
				// Pinning alpha to exactly 0.5 removes the overshoot of the last step; for
				// example, a fade of 0.49 shows as 0.5.
				Color newColor2 = ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color;
				newColor2.a = 0.5f;
				((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color = newColor2;
				
				fade = 1f;
				alphaIsTriggered = false;
			}
		}
		
		
		// Color.Lerp blends alpha too, so an active case pulls alpha toward the target colour's
		// alpha right after the fade above has set it.
		switch(colorLerpType)
		{
			case 1: ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color = Color.Lerp(((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color, grey, Time.deltaTime*10); break;
			case 2: ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color = Color.Lerp(((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color, lightBlue, Time.deltaTime*10); break;
		}
		
	}
}
