/*
 * Slides the object from off-screen left to the origin, then off to the right, each leg started
 * when other code sets a static flag. Each flag starts a two-second coroutine, and while it runs
 * Update eases the position toward that leg's target.
 */
using UnityEngine;
using System.Collections;

public class FadeOutMove : MonoBehaviour
{
	
	
	//an "On" var is on now, lerp might be better.
	public static bool lerpIsCalled;
	public static bool lerp2IsCalled;
	private bool lerpIsTriggered;
	private bool lerp2IsTriggered;
	
	//cached vector used to hold the second position
	private Vector4 firstPos;
	private Vector4 secondPos;
	private Vector4 thirdPos;
	
	public void Start ()
	{
		firstPos = new Vector4(-22.0f, -0.7f, 2);
		secondPos = new Vector4(0.0f, 0.0f, 2);
		thirdPos = new Vector4(22.0f, 0.7f, 2);
		transform.position = firstPos;
		lerpIsTriggered = false;
		lerp2IsTriggered = false;
		lerpIsCalled = false;
	}
	
	public void Update ()
	{
		
		//call the lerp testing
		if(lerpIsCalled == true){
			StartCoroutine(LerpCallActivate());
			// Cleared straight away so one request starts only one coroutine.
			lerpIsCalled = false;
		}
		
		if(lerp2IsCalled == true){
			StartCoroutine(Lerp2CallActivate());
			lerp2IsCalled = false;
		}
		
		// With t = deltaTime*6 at 60 fps (t = 0.1), each frame closes a tenth of the remaining
		// gap, so x goes from -22 to -19.8 on the first frame.
		if (lerpIsTriggered == true)
			transform.position = Vector4.Lerp(transform.position, secondPos, Time.deltaTime*6);
			
		if (lerp2IsTriggered == true)
			transform.position = Vector4.Lerp(transform.position, thirdPos, Time.deltaTime*6);
		
		
	}

	
	public IEnumerator LerpCallActivate(){
		lerpIsTriggered = true;
		yield return new WaitForSeconds(2);
		lerpIsTriggered = false;
	}
	
	public IEnumerator Lerp2CallActivate(){
		lerp2IsTriggered = true;
		yield return new WaitForSeconds(2);
		lerp2IsTriggered = false;
	}
	
	public void Main () {}
}
