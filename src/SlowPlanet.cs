/*
 * Drifts the planet down toward y -10 at a speed of 1.5 units per second times the shared
 * multiplier. On arrival it respawns at y 10.5 with a new random x.
 */
using UnityEngine;

[System.Serializable]
public class SlowPlanet : MonoBehaviour{
	
	static public  float  multiplier;
	
	public  float  randomX;
	
	public  Vector3  respawnPoint;
	
	public virtual void  Start (){
		// The integer form of Random.Range gives whole x values from -10 to 9; 10 is excluded.
		transform.position = new Vector3(Random.Range(-10, 10), transform.position.y, transform.position.z);
		multiplier = 1;
	}
	
	public virtual void  Update (){
		respawnPoint = new Vector3(transform.position.x, -10, transform.position.z);
		// The target keeps the current x and z, so the planet falls straight down; with multiplier
		// 2 it moves 3 units per second.
		transform.position = Vector3.MoveTowards(transform.position, respawnPoint, 3 * Time.deltaTime * (multiplier * 0.5f));
		if (transform.position == respawnPoint) {
			randomX = Random.Range(-10, 10);
			transform.position = new Vector3(randomX, 10.5f, transform.position.z);
		}
	}
	
}
