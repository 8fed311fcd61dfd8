/*
 * Mirror of LeftButton on the right side. It eases on or off screen by static buttonActive, and a
 * click steps Walls.mode forward one screen. A 0.25 s cooldown blocks repeat clicks.
 */
using UnityEngine;
using System.Collections;

public class RightButton : MonoBehaviour
{
	public static bool buttonActive;
	
	public Walls walls;
	public AudioClip donk;
	
	bool pressActive;
	
	Vector3 firstPos;
	Vector3 secondPos;
	
	int mode;
	
	void Start ()
	{
		buttonActive = false;
		
		// Off-screen and on-screen points are the left button's points mirrored in x and y.
		firstPos = new Vector3(17, 0.9f, 0);
		secondPos = new Vector3(8.5f, 0.4f, 0);
		
		pressActive = true;
	}
	
	void Update ()
	{
		// Cached each frame, so the click acts on the mode read in the last Update.
		mode = Walls.mode;
		
		if (buttonActive)
			this.transform.position = Vector3.Lerp(this.transform.position, secondPos, Time.deltaTime * 10);
	
		if (!buttonActive)
			this.transform.position = Vector3.Lerp(this.transform.position, firstPos, Time.deltaTime * 10);
	}
	
	void OnMouseDown ()
	{
		if (pressActive)
		{
			// Mapping is 1→2, 2→3, 3→4 and 4→9. LeftButton maps 9 back to 4, so mode 9 follows
			// mode 4. Modes 8, 9 and any other value ignore the click.
			switch(mode)
			{
			case 1:
				Walls.mode = 2;
				pressActive = false;
				audio.PlayOneShot(donk);
				StartCoroutine(ActiveDelay());
				break;
			
			case 2:
				Walls.mode = 3;
				pressActive = false;
				audio.PlayOneShot(donk);
				StartCoroutine(ActiveDelay());
				break;
			
			case 3:
				Walls.mode = 4;
				pressActive = false;
				audio.PlayOneShot(donk);
				StartCoroutine(ActiveDelay());
				break;
			
			case 4:
				Walls.mode = 9;
				pressActive = false;
				audio.PlayOneShot(donk);
				StartCoroutine(ActiveDelay());
				break;
			}
		}
	}
	
	/// <summary>
	/// Re-enables clicks 0.25 s after an accepted press. Only accepted presses start it.
	/// </summary>
	IEnumerator ActiveDelay ()
	{
		yield return new WaitForSeconds(0.25f);
		pressActive = true;
	}
	
	void Main ()
	{
		walls = (Walls) gameObject.GetComponent(typeof(Walls));
	}
}
