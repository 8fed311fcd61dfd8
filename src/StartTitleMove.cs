/*
 * Places the title at x -22 and y -0.7 on Start, then each frame eases it toward the origin by
 * deltaTime*6 of the remaining distance, keeping z at -4.
 */
using UnityEngine;

[System.Serializable]
public class StartTitleMove : MonoBehaviour {
	private Vector4 firstPos;
	private Vector4 secondPos;
	public virtual void Start() {
		firstPos=new Vector4(-22f, -.7f, -4);
		secondPos=new Vector4(0, 0, -4);
		transform.position=firstPos;
	}
	public virtual void Update() {
		transform.position=Vector4.Lerp(transform.position, secondPos, Time.deltaTime*6);
	}
}
