/*
 * Colours the floor material each frame from the static colorType: 1 gives grey, 2 gives blue, and
 * other values keep the last colour set.
 */
using UnityEngine;

[System.Serializable]
public class StartFloor : MonoBehaviour {
	[System.NonSerialized]
	public static int colorType;
	public Color grey;
	public Color blue;
	public virtual void Start() {
		colorType=1;
	}
	public virtual void Update() {
		switch (colorType) {
		case 1:
			renderer.material.color = grey;
			break;
		case 2:
			renderer.material.color = blue;
			break;
		}
	}
}
