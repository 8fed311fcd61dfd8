/*
 * Slides a background object between three points. It starts at the centre and, one second after
 * Start, sweeps right to thirdPos and jumps to the left-hand firstPos. Static flags raised by
 * other scripts (drawDown1, drawDown3, drawDown4) then ease it back to the centre. drawDown3 also
 * loads the "game" scene half a second later.
 */
using UnityEngine;
using System.Collections;

public class GameTitleBG : MonoBehaviour
{
	public static bool drawDown1;
	public static bool drawDown3;
	public static bool drawDown4;
	
	bool drawDown2;
	
	Vector4 firstPos;
	Vector4 secondPos;
	Vector4 thirdPos;
	
	bool isUnclicked;
	
	void Start ()
	{
		firstPos = new Vector4(-22, -0.7f, -2.5f);
		secondPos = new Vector4(0, 0, -2);
		thirdPos = new Vector4(22, 0.7f, -2.5f);
		this.transform.position = secondPos;
		
		drawDown1 = false;
		drawDown2 = false;
		drawDown3 = false;
		
		isUnclicked = true;
		
		StartCoroutine(DrawItDown2());
	}
	
	IEnumerator DrawItDown2 ()
	{
		yield return new WaitForSeconds(1);
		drawDown2 = true;
	}
	
	void Update ()
	{
		if (drawDown1)
		{
			// Each frame the lerp closes a Time.deltaTime*6 share of the remaining gap, about 10%
			// at 60 fps, so it never lands exactly. The == test ends it because Unity's Vector3
			// equality allows a tiny tolerance, and the assignment then snaps to the exact point.
			this.transform.position = Vector4.Lerp(this.transform.position, secondPos, Time.deltaTime * 6);
			
			if (this.transform.position == (Vector3) secondPos)
			{
				this.transform.position = secondPos;
				drawDown1 = false;
			}
		}
		
		if (drawDown2)
		{
			this.transform.position = Vector4.Lerp(this.transform.position, thirdPos, Time.deltaTime * 6);
			
			if (this.transform.position == (Vector3) thirdPos)
			{
				// Reaching the right-hand point teleports the object to the left-hand point, so
				// the next slide to the centre enters from the left.
				this.transform.position = firstPos;
				drawDown2 = false;
			}
		}
		
		if (drawDown3)
		{
			this.transform.position = Vector4.Lerp(this.transform.position, secondPos, Time.deltaTime * 10);
			
			// Update runs every frame while drawDown3 is set, so isUnclicked makes sure the
			// scene-load coroutine starts only once.
			if (isUnclicked)
			{
				StartCoroutine(DrawDownDelay());
				isUnclicked = false;
			}
			
			if (this.transform.position == (Vector3) secondPos)
			{
				this.transform.position = secondPos;
				drawDown3 = false;
			}
		}
		
		if (drawDown4)
		{
			this.transform.position = Vector4.Lerp(this.transform.position, secondPos, Time.deltaTime * 6);
			
			if (this.transform.position == (Vector3) secondPos)
			{
				this.transform.position = secondPos;
				drawDown4 = false;
			}
		}
	}
	
	IEnumerator DrawDownDelay ()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("game");
	}
}
