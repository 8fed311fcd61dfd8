/*
 * Picks one of two materials from static materialNumber every frame; other values keep the current
 * material. While static pulse is set, it shrinks its x scale from 4.5 back to 3.
 */
using UnityEngine;

public class Left : MonoBehaviour
{
	public static int materialNumber;
	public static bool pulse;
	
	public Material material1;
	public Material material2;
	
	public float height;
	
	void Start ()
	{
		materialNumber = 1;
		pulse = false;
		height = 4.5f;
	}
	
	void Update ()
	{
		switch (materialNumber)
		{
			case 1:
				renderer.material = material1;
				break;
			
			case 2:
				renderer.material = material2;
				break;
		}
		
		if (pulse)
		{
			this.transform.localScale = new Vector3(height, 0.25f, 0.5f);
			height -= 0.3f;
			
			// Steps of 0.3 show about 4.5, 4.2, 3.9, 3.6, 3.3 and 3.0. The next value, about 2.7,
			// is below 3 and ends the pulse at exactly 3.
			if (height < 3)
			{
				this.transform.localScale = new Vector3(3, 0.25f, 0.5f);
				height = 4.5f;
				pulse = false;
			}
		}
	}
}
