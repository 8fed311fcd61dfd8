/*
 * Eases this object between x 15 and x 8.15 each frame, as the static lerpType picks. A value of 1
 * moves it in, 2 moves it back out, and 0, set at Start, holds it in place.
 */
using UnityEngine;

public class GoRight : MonoBehaviour
{
	private Vector3 firstPos;
	private Vector3 secondPos;
	static public int lerpType;
	
	void Start ()
	{
		firstPos = new Vector3(15, 0, transform.position.z);
		secondPos = new Vector3(8.15f, 0, transform.position.z);
		
		transform.position = firstPos;
		lerpType = 0;
	}
	
	void Update ()
	{
		if (lerpType == 1)
			transform.position = Vector3.Lerp (transform.position, secondPos, Time.deltaTime * 8);
		else if (lerpType == 2)
			transform.position = Vector3.Lerp(transform.position, firstPos, Time.deltaTime * 8); 
	}
}
