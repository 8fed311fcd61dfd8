/*
 * Same three-point logo move as LogoMove, but it waits 3 seconds before entering. One second after
 * the exit begins, it loads the "start" scene, whether or not the logo has reached thirdPos.
 */
using UnityEngine;
using System.Collections;

public class LogoMove2 : MonoBehaviour
{
	Vector4 firstPos;
	Vector4 secondPos;
	Vector4 thirdPos;
	
	bool secondMove;
	bool thirdMove;
	
	void Start ()
	{
		firstPos = new Vector4(-22, -0.7f, 3);
		secondPos = new Vector4(0, 0, 3);
		thirdPos = new Vector4(22, 0.7f, 3);
		
		this.transform.position = firstPos;
		
		// secondMove is set false right after the coroutine starts. That is safe because the
		// coroutine only sets it true after its 3-second wait.
		StartCoroutine(StartingDelay());
		secondMove = false;
		thirdMove = false;
	}
	
	void Update ()
	{
		if (secondMove)
		{
			this.transform.position = Vector4.Lerp(this.transform.position, secondPos, Time.deltaTime * 6);
			
			if (this.transform.position == (Vector3) secondPos)
			{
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
	
	IEnumerator StartingDelay ()
	{
		yield return new WaitForSeconds(3);
		secondMove = true;
	}
	
	/// <summary>
	/// The total from arriving at the centre to loading the scene is 1.5 s: 0.5 s pause, then 1 s
	/// of exit movement.
	/// </summary>
	IEnumerator MoveDelay ()
	{
		yield return new WaitForSeconds(0.5f);
		thirdMove = true;
		yield return new WaitForSeconds(1);
		Application.LoadLevel("start");
	}
}
