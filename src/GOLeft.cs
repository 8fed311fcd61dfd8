/*
 * Places the object at x -15 and, when the shared lerpType is 1 or 2, eases it each frame toward x
 * -8.15 or back to -15. Each frame covers deltaTime*8 of the remaining distance, about 13% at 60
 * fps.
 */
using UnityEngine;

public class GOLeft : MonoBehaviour {

	public static int lerpType;
	Vector3 firstPos;
	Vector3 secondPos;
	
	public virtual void Start () {
		firstPos = new Vector3 (-15, 0, transform.position.z);
		secondPos = new Vector3 (-8.15f , 0f , transform.position.z);
		transform.position = firstPos;
		lerpType = 0;
	}
	
	public virtual void Update () {

		switch (lerpType) {
			case 1: 
			this.transform.position = Vector3.Lerp (this.transform.position, secondPos , Time.deltaTime * 8);
			break;
			
			case 2: 
			this.transform.position = Vector3.Lerp (this.transform.position , firstPos , Time.deltaTime * 8);
			break;
			}
	}

}
