/*
 * Scrolls an object down the screen without end. It falls to y -10, then jumps back to y 10.5 at a
 * new random whole-number x from -10 to 9.
 */
using UnityEngine;

[System.Serializable]
public class MidPlanet : MonoBehaviour {

	// Public
	
	public static float multiplier;
	public float randomX;
	public Vector3 respawnPoint;
	
	// Methods

	public virtual void  Start (){
		transform.position = new Vector3(Random.Range(-10, 10), transform.position.y, transform.position.z);
		
		multiplier = 1;
	}
	
	public virtual void  Update (){
		respawnPoint = new Vector3(transform.position.x, -10, transform.position.z);
		
		// The speed is 4 times the shared static multiplier per second. At a multiplier of 1, the
		// 20.5-unit fall takes about 5.1 s.
		transform.position = Vector3.MoveTowards(transform.position, respawnPoint, 8 * Time.deltaTime * (multiplier * 0.5f));
		
		if(transform.position == respawnPoint){
			randomX = Random.Range(-10, 10);
			
			transform.position = new Vector3(randomX, 10.5f, transform.position.z);
		}
	}
	
	// Required by UnityScript to preserve our "class" javascript behavior
	public virtual void Main() {}
}
