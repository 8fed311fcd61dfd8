/*
 * An up button that slides into view while the static buttonActive is set. A click moves
 * Walls.mode from 1–4 to the matching 5–8 (1 to 5, 2 to 6, and so on). Update copies Walls.mode
 * every frame and eases the button between its two positions. After a handled press, ActiveDelay
 * re-enables clicks 0.25 s later.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;
[Serializable]
public class UpButton : MonoBehaviour
{
	
	private int mode;
	[NonSerialized]
	public static bool buttonActive;
	public Walls walls;
	private Vector3 firstPos;
	private Vector3 secondPos;
	public AudioClip donk;
	private bool pressActive;
	
	
	public virtual void Start () 
	{
		// The flag is reset here, but Walls rewrites it every frame according to its own mode.
		buttonActive = false;
		
		firstPos = new Vector3(4.74f, 9.75f, 0);
		secondPos = new Vector3(5.0f, 3.8f, 0);
		
		pressActive = true;
	}
	
	public virtual void Update () 
	{
		mode = Walls.mode;
		
		if (buttonActive == true)
		{
			transform.position = Vector3.Lerp(transform.position, secondPos, Time.deltaTime*10);
		}
		
		if (buttonActive == false)
		{
			transform.position = Vector3.Lerp(transform.position, firstPos, Time.deltaTime*10);
		}
	}
	
	public virtual void OnMouseDown()
	{
		if(pressActive == true)
		{
			// This uses the mode copied in the last Update. In any mode outside 1–4, the click
			// does nothing and pressActive stays true.
			switch(mode)
			{
				case 1:
					Walls.mode = 5;
					pressActive = false;
					audio.PlayOneShot(donk);
					StartCoroutine(ActiveDelay());
					break;
					
				case 2:
					Walls.mode = 6;
					pressActive = false;
					audio.PlayOneShot(donk);
					StartCoroutine(ActiveDelay());
					break;
					
				case 3:
					Walls.mode = 7;
					pressActive = false;
					audio.PlayOneShot(donk);
					StartCoroutine(ActiveDelay());
					break;
					
				case 4:
					Walls.mode = 8;
					pressActive = false;
					audio.PlayOneShot(donk);
					StartCoroutine(ActiveDelay());
					break;
			}
			
		}
	}
	
	public virtual IEnumerator ActiveDelay()
	{
		yield return new WaitForSeconds(0.25f);
		pressActive = true;
	}
	
	public virtual void Main ()
	{
		walls = (Walls)gameObject.GetComponent(typeof(Walls));
	}
}
