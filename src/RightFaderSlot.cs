using UnityEngine;

public class RightFaderSlot : MonoBehaviour
{
	static public bool pulse;
	static public int alphaIndex;
	
	private float slotAlpha;
	private float height;
	
	void Start ()
	{
		slotAlpha = .5f;
		// Both flags are static and shared by every slot; Start resets them for each scene.
		alphaIndex = 0;		
		pulse = false;
		
		height = .4f;
	}
	
	void Update ()
	{
		// Index 0 leaves the alpha as it was, 0.5 after Start.
		if (alphaIndex == 1) //not focused
			slotAlpha = .5f;
		else if (alphaIndex == 2) //focused
			slotAlpha = 1;
		
		Color color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		color.a = slotAlpha;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
		
		// Height drops 0.02 per frame from 0.4 until it falls below 0.3, then resets for the next
		// pulse.
		if (pulse == true)
		{
			// Scale is set before height drops, so the first pulse frame shows 0.4.
			transform.localScale = new Vector3(transform.localScale.x, height, transform.localScale.z);
			height -= .02f;
			if (height < .3f)
			{
				transform.localScale = new Vector3(transform.localScale.x, .3f, transform.localScale.z);
				height = .4f;
				pulse = false;
			}
		}
	}
}
