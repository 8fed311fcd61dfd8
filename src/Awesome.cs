/*
 * Starts the object at a point on the left and moves it when the static lerpType changes. A value
 * of 1 eases it to the centre point; 2 slides it at a steady 50 units per second to the right
 * point.
 */
using UnityEngine;

[System.Serializable]
public class Awesome : MonoBehaviour
{

	[System.NonSerialized]
	public static int lerpType;
	//0 nothing, 1 to second position, 2 to third position.

	private Vector3 firstPos;
	private Vector3 secondPos;
	private Vector3 thirdPos;
	
	public virtual void Start()
	{
		firstPos = new Vector3(-19.6f, 0.11f, -5f);
		secondPos = new Vector3(0f, 0.75f, -5f);
		thirdPos = new Vector3(19.46f, 1.6f, -5f);
		
		transform.position = firstPos;
		lerpType = 0;
		
	}
	
	public virtual void Update()
	{
		switch(lerpType)
		{
			case 1: transform.position = Vector3.Lerp(transform.position, secondPos, Time.deltaTime * 10f); break;
			case 2: transform.position = Vector3.MoveTowards(transform.position, thirdPos, Time.deltaTime * 50); break;
		}
	}
}
