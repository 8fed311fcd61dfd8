/*
 * Drives the sprite's alpha from static alphaType each frame. 1 blinks it, 2 holds it fully
 * opaque, and any other value leaves the colour as it is.
 */
using UnityEngine;

public class GoSprite : MonoBehaviour
{
	public static int alphaType;
	
	void Start ()
	{		
		alphaType = 1;
	}
	
	void Update ()
	{
		if (alphaType == 1)
		{
			var existingColor = ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color;
			// PingPong(Time.time*2, 1) climbs from 0 to 1 in half a second and falls back. At
			// Time.time = 0.75 the input is 1.5, which gives 0.5.
			existingColor.a = Mathf.PingPong(Time.time * 2, 1);
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color = existingColor;
		}
		
		else if (alphaType == 2)
		{
			var existingColor = ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color;
			existingColor.a = 1;
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color = existingColor;
		}
	}
}
