using UnityEngine;

/// <summary>
/// Menu's mirror: when lerpType is 1, the retry label eases toward (0, -2).
/// </summary>
public class Retry : MonoBehaviour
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
