/*
 * Animates a door that opens once another script sets the static open flag. Update uses up the
 * flag and starts openSequence. That first slides the door to firstPos at 15 units per second.
 * Half a second later it also starts the slide to secondPos at 20 units per second. Reaching
 * secondPos destroys the door.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class OuterLeftDoor : MonoBehaviour{
	
	static public  bool  open;
	
	private  Vector3  firstPos;
	
	private  Vector3  secondPos;
	
	private  bool  firstMove;
	
	private  bool  secondMove;
	
	public virtual void  Start (){
		open = false;
		firstPos = new Vector3(-3, 2.5f, 9);
		secondPos = new Vector3(-3, 16, 9);
		firstMove = false;
		secondMove = false;
	}
	
	public virtual void  Update (){
		// Clearing open right after starting the coroutine means each request runs the sequence
		// once.
		if (open == true) {
			StartCoroutine(openSequence());
			open = false;
		}
		if (firstMove == true) {
			transform.position = Vector3.MoveTowards(transform.position, firstPos, Time.deltaTime * 15);
			if (transform.position == firstPos) {
				firstMove = false;
			}
		}
		// If the first slide has not finished after 0.5 seconds, both slides run in the same
		// frame; this one is applied last, so the door heads for secondPos.
		if (secondMove == true) {
			transform.position = Vector3.MoveTowards(transform.position, secondPos, Time.deltaTime * 20);
			if (transform.position == secondPos) {
				secondMove = false;
				Destroy(gameObject);
			}
		}
	}
	
	public virtual  IEnumerator openSequence (){
		firstMove = true;
		yield return new WaitForSeconds(0.5f);
		secondMove = true;
	}
	
}
