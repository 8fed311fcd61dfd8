/*
 * Scrolls an object down to y -10 at 9 units per second times the shared multiplier, then puts it
 * back at y 10.5 with a new random x.
 */
using UnityEngine;

[System.Serializable]
public class FastPlanet : MonoBehaviour
{
	public float randomX;
	
	[System.NonSerialized]
	public static float multiplier;
	
	public Vector3 respawnPoint;
	
	public virtual void Start ()
	{
		// The integer Range gives -10 through 9; each Start also resets the shared multiplier to
		// 1.
		transform.position = new Vector3 (Random.Range (-10, 10), transform.position.y, transform.position.z);
		multiplier = 1;
	}
	
	public virtual void Update ()
	{
		
		respawnPoint = new Vector3 (transform.position.x, -10, transform.position.z);
		transform.position = Vector3.MoveTowards (transform.position, respawnPoint, 18 * Time.deltaTime * (multiplier * 0.5f));
		if ((transform.position) == (respawnPoint)) {
			randomX = Random.Range (-10, 10);
			transform.position = new Vector3 (randomX, 10.5f, transform.position.z); 
		}
	}
	
	public virtual void Main ()
	{
	}
}
