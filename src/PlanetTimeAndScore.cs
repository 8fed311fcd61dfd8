/*
 * Moves the object between (0, 20) and (0, 3) according to the static lerpType. A value of 1 eases
 * it down to y 3, 2 eases it back up to y 20, and 0 leaves it still. Start places it at y 20 with
 * lerpType 0, and alphaOff is cleared on the first Update that sees it set.
 */
using UnityEngine;

[System.Serializable]
public class PlanetTimeAndScore : MonoBehaviour {
	private Vector3 firstPos;
	private Vector3 secondPos;
	[System.NonSerialized]
	public static int lerpType;
	[System.NonSerialized]
	public static bool alphaOff;

	// Use this for initialization
	public virtual void Start() {
		alphaOff = false;
		firstPos = new Vector3(0, 20, transform.position.z);
		secondPos = new Vector3(0, 3, transform.position.z);
		transform.position = firstPos;
		lerpType = 0;
	}
	
	public virtual void Update() {
		if (alphaOff) {
			alphaOff = false;
		}
		if (lerpType == 1) {
			// A rate of 10 per second covers about one sixth of the remaining distance per frame
			// at 60 fps.
			transform.position = Vector3.Lerp(transform.position, secondPos, Time.deltaTime * 10);
		}
		else if (lerpType == 2) {
			transform.position = Vector3.Lerp(transform.position, firstPos, Time.deltaTime * 10);
		}
	}
	
	public virtual void Main() {
	}
}
