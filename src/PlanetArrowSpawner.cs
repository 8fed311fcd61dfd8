/*
 * Other scripts set the static spawnType, and Update reads it every frame. Each cloned pair leaves
 * arrowsActive false until ArrowDelay raises it again.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// ArrowSpawner for the Planet round: spawnType 1 spawns a pair of Planet arrows every 1.25 s, 2 hides
/// them all.
/// </summary>
public class PlanetArrowSpawner : MonoBehaviour {

	public static int spawnType;
	private bool arrowsActive;
	public GameObject planetLeftArrow;
	public GameObject planetRightArrow;

	public virtual void Start () {
		// Start sets spawnType back to 0, so nothing spawns until another script sets it.
		spawnType = 0;
		arrowsActive = true;
	}
	
	public virtual void Update () {
		switch (spawnType) {
			case 1: 
			if (arrowsActive){
				// maxAlpha grows by six times the frame time on each spawn, not on each frame.
				PlanetLeftArrow.maxAlpha += Time.deltaTime * 6;
				PlanetRightArrow.maxAlpha += Time.deltaTime * 6;
				Instantiate (planetLeftArrow , this.transform.position , Quaternion.identity);
				Instantiate (planetRightArrow, this.transform.position , Quaternion.identity);
				arrowsActive = false;
				StartCoroutine (ArrowDelay());
			}
			break;
			
			case 2:
				// The flags are set again on every frame that spawnType stays 2. Spawning stops
				// because only case 1 makes clones.
				PlanetLeftArrow.alphaOff = true;
				PlanetRightArrow.alphaOff = true;
			break;
		}
	}
	public virtual IEnumerator ArrowDelay () {
		yield return new WaitForSeconds (1.25f);
		arrowsActive = true;
	}
}
