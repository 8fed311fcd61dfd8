/*
 * While the static lerpType is 1, eases the menu toward (0, -2) each frame. Start resets lerpType
 * to 0.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
	static public int lerpType;
	
	void Start ()
	{
		lerpType = 0;
	}
	
	void Update ()
	{
		if (lerpType == 1)
			transform.position = Vector3.Lerp(transform.position, new Vector3(0, -2, transform.position.z), Time.deltaTime * 20);
	}
}
