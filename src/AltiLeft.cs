/*
 * Slides this object along x from -11 to -9.2, keeping its own z, one second after the static
 * lerpTriggered is set true. Update clears the flag as it starts LerpDelay, and the delay then
 * switches on the move.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class AltiLeft : MonoBehaviour
{

	[System.NonSerialized]
	public static bool lerpTriggered;

	private bool lerpActive;

	private Vector3 firstPos;
	private Vector3 secondPos;
	
	public virtual void Start()
	{
		lerpTriggered = false;
		lerpActive = false;
	
		firstPos = new Vector3(-11f, 0f, transform.position.z);
		secondPos = new Vector3(-9.2f, 0f, transform.position.z);
	
		transform.position = firstPos;
	}
	
	public virtual void Update()
	{
	
		if(lerpTriggered)
		{
			StartCoroutine(LerpDelay());
			lerpTriggered = false;
		}
	
		if(lerpActive)
		{

			// Eases by closing deltaTime*10 of the remaining gap each frame, about a sixth of it
			// at 60 fps.
			transform.position = Vector3.Lerp(transform.position, secondPos, Time.deltaTime * 10f);
			if(transform.position == secondPos)
				lerpActive = false;

		}
	}
	
	public virtual IEnumerator LerpDelay()
	{
		yield return new WaitForSeconds(1f);
	
		lerpActive = true;

	}
}
