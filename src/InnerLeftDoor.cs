/*
 * Opens a door in two timed moves once the static open flag is set. Update consumes the flag, and
 * a coroutine sets firstMove at once and secondMove 0.5 s later. All three flags are static, so
 * every instance shares them and each Start resets them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class InnerLeftDoor : MonoBehaviour {
	
	public static bool open;
	public static bool firstMove;
	public static bool secondMove;

	private Vector3 firstPos;
	private Vector3 secondPos;
	
	public virtual void  Start (){
		open = false;
		firstPos = new Vector3(-9.5f, 0f, 9.5f);
		secondPos = new Vector3(-20f, 0, 9.5f);
		
		firstMove = false;
		secondMove = false;
	}
	
	public virtual void  Update (){
		if(open){
			StartCoroutine(openSequence());
			
			// The flag is cleared right away so that the sequence starts once per request rather
			// than on every frame.
			open = false;
		}
		
		if(firstMove){
			transform.position = Vector3.MoveTowards(transform.position, firstPos, Time.deltaTime * 15);

			if(transform.position == firstPos)
				firstMove = false;
		}
		
		if(secondMove){
			transform.position = Vector3.MoveTowards(transform.position, secondPos, Time.deltaTime * 20);
			
			// Reaching the far point at x -20 ends the motion and removes the door.
			if(transform.position == secondPos){
				secondMove = false;
				Destroy(gameObject);
			}
		}
	}
	
	public virtual IEnumerator  openSequence (){
		firstMove = true;
		
		yield return new WaitForSeconds (0.5f);
		
		secondMove = true;
	}
	
	// Required by UnityScript to preserve our "class" javascript behavior
	public virtual void Main() {}
}
