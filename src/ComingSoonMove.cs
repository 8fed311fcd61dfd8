using UnityEngine;
using System.Collections;

/// <summary>
/// Caption starts at x -22, y -0.7. Once lerpIsCalled, it eases for 2 s toward the origin at z 2,
/// closing deltaTime*6 of the gap each frame, about 1/10 at 60 fps.
/// </summary>
public class ComingSoonMove : MonoBehaviour
{
	
	
	//an "On" var is on now, lerp might be better.
	public static bool lerpIsCalled;
	private bool lerpIsTriggered;
	
	//cached vector used to hold the second position
	private Vector4 firstPos;
	private Vector4 secondPos;
	
	public void Start ()
	{
		firstPos = new Vector4(-22.0f, -0.7f, 2);
		secondPos = new Vector4(0.0f, 0.0f, 2);
		transform.position = firstPos;
		lerpIsTriggered = false;
		lerpIsCalled = false;
	}
	
	public void Update ()
	{
		
		//call the lerp testing
		if(lerpIsCalled == true){
			StartCoroutine(LerpCallActivate());
			lerpIsCalled = false;
		}
		
		if (lerpIsTriggered == true)
			transform.position = Vector4.Lerp(transform.position, secondPos, Time.deltaTime*6);
		
		
	}

	
	public IEnumerator LerpCallActivate(){
		lerpIsTriggered = true;
		yield return new WaitForSeconds(2);
		lerpIsTriggered = false;
	}
	
	public void Main () {}
}
