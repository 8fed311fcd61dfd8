/*
 * Same alpha driver as LeftButtonSprite: it starts solid at alphaType 2 and blinks with
 * PingPong(Time.time*2, 1) when set to 1. Other values leave the colour as it is.
 */
using UnityEngine;

public class RightButtonSprite : MonoBehaviour
{
	public static int alphaType;
	
	void Start ()
	{		
		alphaType = 2;
	}
	
	void Update ()
	{
		if (alphaType == 1)
		{
			var existingColor = ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color;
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
