/*
 * Moves a logo in from the left to the centre. Half a second after it arrives there, it eases on
 * to the right. Each leg ends when Unity's tolerant Vector3 equality sees the target reached.
 */
using UnityEngine;
using System.Collections;

public class LogoMove : MonoBehaviour
{
	Vector4 firstPos;
	Vector4 secondPos;
	Vector4 thirdPos;
	
	bool secondMove;
	bool thirdMove;
	
	void Start ()
	{
		firstPos = new Vector4(-22, -0.7f, 2);
		secondPos = new Vector4(0, 0, 2);
		thirdPos = new Vector4(22, 0.7f, 2);
		
		this.transform.position = firstPos;
		
		secondMove = true;
		thirdMove = false;
	}
	
	void Update ()
	{
		if (secondMove)
		{
			// Entry uses speed factor 6, and the exit below uses 5, so the exit eases slightly
			// slower.
			this.transform.position = Vector4.Lerp(this.transform.position, secondPos, Time.deltaTime * 6);
			
			if (this.transform.position == (Vector3) secondPos)
			{
				// secondMove is cleared in the same frame the coroutine starts, so the pause
				// starts only once.
				StartCoroutine(MoveDelay());
				secondMove = false;
			}
		}
		
		if (thirdMove)
		{
			this.transform.position = Vector4.Lerp(this.transform.position, thirdPos, Time.deltaTime * 5);
			
			if (this.transform.position == (Vector3) thirdPos)
				thirdMove = false;
		}
	}
	
	IEnumerator MoveDelay ()
	{
		yield return new WaitForSeconds(0.5f);
		thirdMove = true;
	}
}
