/*
 * Moves a title between three fixed positions and fades its material, driven by the static
 * lerpType and alphaType that other scripts set. Start resets both to 0 and places the title
 * offscreen at firstPos, fully opaque.
 */
using UnityEngine;

public class GameOverTitleText : MonoBehaviour
{
	private Vector3 firstPos;
	private Vector3 secondPos;
	private Vector3 thirdPos;
	static public int alphaType;
	static public int lerpType;
	
	void Start ()
	{
		firstPos = new Vector3(-19, -1.34f, transform.position.z);
		secondPos = new Vector3(0, .5f, transform.position.z);
		thirdPos = new Vector3(21, .4f, transform.position.z); 
		
		transform.position = firstPos;
		lerpType = 0;
		Color startColor = renderer.material.color;
		startColor.a = 1;
		renderer.material.color = startColor;
		alphaType = 0;
	}
	
	void Update ()
	{
		// Mode 1 eases toward secondPos, slowing as it gets close. Mode 2 moves to thirdPos at a
		// constant 50 units per second.
		if (lerpType == 1)
			transform.position = Vector3.Lerp (transform.position, secondPos, Time.deltaTime * 8);
		else if (lerpType == 2)
			transform.position = Vector3.MoveTowards(transform.position, thirdPos, Time.deltaTime * 50); 
			
		// Alpha mode 1 stops at .15 and mode 2 stops at 0. Each clamps the alpha, then sets
		// alphaType back to 0 so the fade does not continue.
		if (alphaType == 1)
		{
			Color color = renderer.material.color;
			color.a -= Time.deltaTime * 2;
			renderer.material.color = color;
			if (renderer.material.color.a <= .15f)
			{
				color = renderer.material.color;
				color.a = .15f;
				renderer.material.color = color;
				alphaType = 0;
			}
		}
		
		else if (alphaType == 2)
		{
			Color color = renderer.material.color;
			color.a -= Time.deltaTime * 3;
			renderer.material.color = color;
			if (renderer.material.color.a <= 0)
			{
				color = renderer.material.color;
				color.a = 0;
				renderer.material.color = color;
				alphaType = 0;
			}
		}
	}
}
