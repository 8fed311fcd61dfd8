/*
 * Each frame, snaps this object's x to the fader's x, or to 0.75 units right of it, depending on
 * the shared lerpType mode, which Start sets to 2.
 */
using UnityEngine;

[System.Serializable]
public class NearMissMover : MonoBehaviour{
	
	
	static public  int lerpType;
	
	public GameObject fader;
	
	private float  firstPos;
	
	private float  secondPos;
	
	public virtual void  Start (){
		lerpType = 2;
	}
	
	public virtual void  Update (){
		firstPos = fader.transform.position.x + 0.75f;
		secondPos = fader.transform.position.x;
		// Any lerpType other than 1 or 2 leaves the position as it is; y and z are never changed.
		if (lerpType == 1) {
			var  tempPos  =  transform.position;
			tempPos.x = firstPos;
			transform.position = tempPos;
		}
		else if (lerpType == 2) {
			var  tempPos  =  transform.position;
			tempPos.x = secondPos;
			transform.position = tempPos;
		}
	}
}
