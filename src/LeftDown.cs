using UnityEngine;
using System.Collections;

/// <summary>
/// Starts above at x -8.25, y 8. Once lerpIsCalled, it eases down for 2 s, closing deltaTime*10 of
/// the gap to y 0 each frame. Nothing snaps it to the exact end.
/// </summary>
public class LeftDown : MonoBehaviour {
	
	//an "On" var is on now, lerp might be better.
	public static bool lerpIsCalled;
	private bool lerpIsTriggered;
	
	//cached vector used to hold the second position
	private Vector4 firstPos;
	private Vector4 secondPos;
	
	public void Start () {
		firstPos = new Vector4(-8.250f, 8, 0);
		secondPos = new Vector4(-8.250f, 0, 0);
		transform.position = firstPos;
		lerpIsTriggered = false;
		lerpIsCalled = false;
	}
	
	public void Update () {
		
		//call the lerp testing
		if(lerpIsCalled == true){
			StartCoroutine(LerpCallActivate());
			lerpIsCalled = false;
		}
		
		if (lerpIsTriggered == true)
			transform.position = Vector4.Lerp(transform.position, secondPos, Time.deltaTime*10);
		
		
	}

	
	public IEnumerator LerpCallActivate(){
		lerpIsTriggered = true;
		yield return new WaitForSeconds(2);
		lerpIsTriggered = false;
	}
	
	public void Main () {}
}
