/*
 * Spawns one left and one right arrow prefab at this object's position when the shared spawnType
 * is 1, at most once per 1.25 seconds, and switches both arrow types' alpha off when it is 2.
 * Other scripts drive it through the static fields.
 */
using UnityEngine;
using System.Collections;

public class ArrowSpawner : MonoBehaviour {

	public static int spawnType;
	public static bool arrowsActive;
	public LeftArrow leftArrowAlpha;
	public RightArrow rightArrowAlpha;
	public GameObject leftArrow;
	public GameObject rightArrow;

	public virtual void Start () {
		spawnType = 0;
		arrowsActive = true;
	}
	
	public virtual void Update () {
		leftArrowAlpha = (LeftArrow)this.gameObject.GetComponent(typeof(LeftArrow));
		rightArrowAlpha = (RightArrow)this.gameObject.GetComponent(typeof(RightArrow));
		switch (spawnType) {
			case 1: 
			if (arrowsActive){
				LeftArrow.maxAlpha += Time.deltaTime * 6;
				RightArrow.maxAlpha += Time.deltaTime * 6;
				Instantiate (leftArrow , this.transform.position , Quaternion.identity);
				Instantiate (rightArrow, this.transform.position , Quaternion.identity);
				// Clearing the flag before starting the delay stops later frames from spawning
				// again until ArrowDelay sets it back to true.
				arrowsActive = false;
				StartCoroutine (ArrowDelay());
			}
			break;
			
			case 2:
				LeftArrow.alphaOff = true;
				RightArrow.alphaOff = true;
			break;
		}
	}
	public virtual IEnumerator ArrowDelay () {
		yield return new WaitForSeconds (1.25f);
		arrowsActive = true;
	}
}
