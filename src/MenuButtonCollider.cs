/*
 * A menu button that accepts a click only after it has been armed. Another script raises
 * pressActiveDelay, Update starts a 1.5 second wait, and then pressActive allows one press. That
 * press sets Fader.leftLerp, tells the retry button to destroy itself, and moves four texts to x
 * 20. Raising the static destroy removes this button on the next Update.
 */
using UnityEngine;
using System.Collections;

public class MenuButtonCollider : MonoBehaviour
{
	static public bool destroy;
	static public bool pressActiveDelay;
	public Fader fader;
	public RetryButtonCollider retryButtonCollider;
	public TextMesh text1;
	public TextMesh text2;
	public TextMesh text3;
	public TextMesh text4;

	/// <summary>
	/// Once a click is accepted this stays true, so later clicks do nothing for the life of this
	/// object.
	/// </summary>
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
				Fader.leftLerp = true;
				pressed = true;
				pressActive = false;
				RetryButtonCollider.destroy = true;
				text1.transform.position = new Vector3(20, text1.transform.position.y, text1.transform.position.z);
				text2.transform.position = new Vector3(20, text2.transform.position.y, text2.transform.position.z);
				text3.transform.position = new Vector3(20, text3.transform.position.y, text3.transform.position.z);
				text4.transform.position = new Vector3(20, text4.transform.position.y, text4.transform.position.z);
			}
		}
	}
	
	void Main ()
	{
		fader = gameObject.GetComponent(typeof(Fader)) as Fader;
		retryButtonCollider = gameObject.GetComponent(typeof(RetryButtonCollider)) as RetryButtonCollider;
	}
}
