/*
 * Eases a sprite's colour toward white, black or light blue according to the static colorLerpType,
 * which Start resets to 0, where no case applies.
 */
using UnityEngine;

[System.Serializable]
public class FaderSprite : MonoBehaviour
{
	[System.NonSerialized]
	public static int colorLerpType;
	
	public Color white;
	
	public Color black;
	
	public Color lightBlue;
	
	public virtual void Start ()
	{
		colorLerpType = 0;
	}
	
	public virtual void Update ()
	{
		switch (colorLerpType) {
			
		case 1:
		
			((SpriteRenderer)GetComponent (typeof(SpriteRenderer))).color = Color.Lerp (((SpriteRenderer)GetComponent (typeof(SpriteRenderer))).color, white, Time.deltaTime * 10);
			break;
			
		case 2:
			((SpriteRenderer)GetComponent (typeof(SpriteRenderer))).color = Color.Lerp (((SpriteRenderer)GetComponent (typeof(SpriteRenderer))).color, black, Time.deltaTime * 10);
			break;
			
		case 3:
			((SpriteRenderer)GetComponent (typeof(SpriteRenderer))).color = Color.Lerp (((SpriteRenderer)GetComponent (typeof(SpriteRenderer))).color, lightBlue, Time.deltaTime * 10);
			break;
		}
	}
	
	public virtual void Main ()
	{
	}
}
