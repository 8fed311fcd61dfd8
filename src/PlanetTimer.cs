using UnityEngine;

/// <summary>
/// The Planet round's counterpart of SpaceTimer's exit: lerpType 2 eases it off to the right, and
/// alphaOff hides it once.
/// </summary>
[System.Serializable]
public class PlanetTimer : MonoBehaviour {
	[System.NonSerialized]
	public static bool alphaOff;
	[System.NonSerialized]
	public static int lerpType;
	private Vector4 fourthPos;

	public virtual void Start() {
		fourthPos = new Vector4(22, transform.position.y, transform.position.z);
		lerpType = 0;
		alphaOff = false;
	}
	
	public virtual void Update() {
		if (alphaOff) {
			Color color = GetComponent<SpriteRenderer>().color;
			color.a = 0;
			GetComponent<SpriteRenderer>().color = color;
			alphaOff = false;
		}
		if (lerpType == 2) {
			transform.position = (Vector3)Vector4.Lerp(transform.position, fourthPos, Time.deltaTime * 20);
			if (transform.position == (Vector3)fourthPos) lerpType = 0;
		}
	}
}
