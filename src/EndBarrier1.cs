/*
 * Moves the barrier to z -1, spawns its flash prefab at that spot and, one second later, starts
 * fading its own material out.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EndBarrier1 : MonoBehaviour
{
	public GameObject endBarrierFlash1;
	bool alphaIsOn;

	public virtual void  Start ()
	{
		StartCoroutine (AlphaDelay());
		
		var position = transform.position;
			position.z = -1;
			transform.position = position;
		
		alphaIsOn = false;
	
		Instantiate (endBarrierFlash1, transform.position, Quaternion.identity);
	
	}
	
	public virtual IEnumerator AlphaDelay ()
	{
		yield return new WaitForSeconds (1);
		
		alphaIsOn = true;
	}
	
	public virtual void  Update ()
	{
		if (alphaIsOn) {
			// Alpha drops 3 per second, so an opaque barrier is gone about a third of a second
			// after the delay ends.
			renderer.material.color = renderer.material.color - new Color (0, 0, 0, Time.deltaTime * 3);
		}
	
	}
	
	public virtual void  Main ()
	{
	}
}
