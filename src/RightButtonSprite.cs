using UnityEngine;

public class RightButtonSprite : MonoBehaviour
{
	public static int alphaType;
	
	void Start ()
	{		
		// Starts solid. Setting alphaType to 1 makes the arrow blink with a one-second cycle.
		alphaType = 2;
	}
	
	void Update ()
	{
		if (alphaType == 1)
		{
			float a = Mathf.PingPong(Time.time * 2, 1);
			var existingColor = ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color;
			existingColor.a = a;
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color = existingColor;
		}
		
		else if (alphaType == 2)
		{
			float a = 1;
			var existingColor = ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color;
			existingColor.a = a;
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color = existingColor;
		}
	}
}
