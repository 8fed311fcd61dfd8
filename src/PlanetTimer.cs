using UnityEngine;

/// <summary>
/// The Planet round's counterpart of SpaceTimer's slides and hiding: lerpType 1 eases it to its
/// place, 2 eases it off to the right, and alphaOff hides it once.
/// </summary>
[System.Serializable]
public class PlanetTimer : MonoBehaviour {
	[System.NonSerialized]
	public static bool alphaOff;
	[System.NonSerialized]
	public static int lerpType;
	private Vector4 secondPos;
	private Vector4 fourthPos;

	public virtual void Start() {
		secondPos = transform.position;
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
		if (lerpType == 1) {
			transform.position = (Vector3)Vector4.Lerp(transform.position, secondPos, Time.deltaTime * 8);
			if (transform.position == (Vector3)secondPos) lerpType = 0;
		}
		else if (lerpType == 2) {
			transform.position = (Vector3)Vector4.Lerp(transform.position, fourthPos, Time.deltaTime * 20);
			if (transform.position == (Vector3)fourthPos) lerpType = 0;
		}
	}
}
