/*
 * Other scripts set the static spawnType, and Update checks it every frame. After each pair is
 * cloned, arrowsActive stays false until ArrowDelay sets it again.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// ArrowSpawner for the Space round: spawnType 1 spawns a pair of Space arrows every 1.25 s, 2 hides
/// them all.
/// </summary>
public class SpaceArrowSpawner : MonoBehaviour {

	public static int spawnType;
	private bool arrowsActive;
	public GameObject spaceLeftArrow;
	public GameObject spaceRightArrow;

	public virtual void Start () {
		// Start sets spawnType back to 0, so no arrows appear until another script sets it to 1.
		spawnType = 0;
		arrowsActive = true;
	}
	
	public virtual void Update () {
		switch (spawnType) {
			case 1: 
			if (arrowsActive){
				// maxAlpha rises by six times the frame time once per spawned pair, not once per
				// frame.
				SpaceLeftArrow.maxAlpha += Time.deltaTime * 6;
				SpaceRightArrow.maxAlpha += Time.deltaTime * 6;
				Instantiate (spaceLeftArrow , this.transform.position , Quaternion.identity);
				Instantiate (spaceRightArrow, this.transform.position , Quaternion.identity);
				arrowsActive = false;
				StartCoroutine (ArrowDelay());
			}
			break;
			
			case 2:
				// These flags are set again on every frame while spawnType is 2. No clones are
				// made, since only case 1 spawns.
				SpaceLeftArrow.alphaOff = true;
				SpaceRightArrow.alphaOff = true;
			break;
		}
	}
	public virtual IEnumerator ArrowDelay () {
		yield return new WaitForSeconds (1.25f);
		arrowsActive = true;
	}
}
