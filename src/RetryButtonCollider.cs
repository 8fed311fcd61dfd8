using UnityEngine;
using System.Collections;

/// <summary>
/// MenuButtonCollider's mirror: clicks are ignored until 1.5 seconds after another script raises
/// pressActiveDelay, and the first accepted click slides the fader right and removes the menu
/// button.
/// </summary>
public class RetryButtonCollider : MonoBehaviour
{
	static public bool destroy;
	static public bool pressActiveDelay;

	private bool pressed;
	
	private bool pressActive;
	
	void Start ()
	{
		destroy = false;
		pressed = false;
		pressActiveDelay = false;
		pressActive = false;
	}
	
	void Update ()
	{
		if (pressActiveDelay == true)
		{
			StartCoroutine(PressActiveDelay());
			pressActiveDelay = false;
		}
		
		if (destroy == true)
			Destroy (gameObject);
	}
	
	IEnumerator PressActiveDelay ()
	{
		yield return new WaitForSeconds(1.5f);
		pressActive = true;
	}	
	
	void OnMouseDown () 
	{
		if (pressed == false)
		{
			if (pressActive == true)
			{
				Fader.rightLerp = true;
				pressed = true;
				pressActive = false;
				// This removes the menu button so only one choice can be made.
				MenuButtonCollider.destroy = true;
			}
		}
	}
}
