/*
 * Slides a text object in two stages. Start places it at the first point, tilted 2.5 degrees with
 * full material alpha; Update moves it fast to the second point, then at 1 unit per second toward
 * the third, where it stays.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameOverText2 : MonoBehaviour {

	// Private Variables 

	private Vector4 firstPos;
	private Vector4 secondPos;
	private Vector4 thirdPos;
	private int lerpType;
	private bool alphaFade;
	
	// Methods

	public virtual void  Start (){
		firstPos = new Vector4(10.06f, -1.35f, 0.1f);
		secondPos = new Vector4(1.86f, -1.75f, 0.1f);
		thirdPos = new Vector4(0.9f, -1.78f, 0.1f);
		
		transform.position = firstPos;
		transform.eulerAngles = new Vector3(0, 0, 2.5f);
		
		Color color = renderer.material.color;
		color.a = 1;
		renderer.material.color = color;
		
		lerpType = 1;
		
		StartCoroutine(AlphaFadeDelay());
	}
	
	public virtual IEnumerator  AlphaFadeDelay (){
		yield return new WaitForSeconds (0.5f);
		
		alphaFade = true;
	}
	
	public virtual void  Update (){
		switch (lerpType){
		case 1:
			// The first leg is about 8.2 units, so at 34 per second it takes about 0.24 s.
			// MoveTowards returns the target exactly once it is within reach, so the equality test
			// below does fire and switch to the slow stage.
			transform.position = Vector4.MoveTowards(transform.position, secondPos, Time.deltaTime * 34);
			
			if(transform.position == (Vector3)secondPos)
				lerpType = 2;
			break;
		
		case 2:
			transform.position = Vector4.MoveTowards(transform.position, thirdPos, Time.deltaTime);
			break;
		}
	}
	
	// Required by UnityScript to preserve our "class" javascript behavior
	public virtual void Main() {}
}
