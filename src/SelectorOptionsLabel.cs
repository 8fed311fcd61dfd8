/*
 * Each frame sets the label from Walls.mode: "Controls" for mode 8, empty for mode 4, and
 * "Selector" for every other mode.
 */
using UnityEngine;

[System.Serializable]
public class SelectorOptionsLabel : MonoBehaviour {
	public Walls walls;
	public TextMesh text;
	private int mode;
	public virtual void Update() {
		mode = Walls.mode;
		if (mode==8) {
			text.text="Controls";
		} else if (mode==4) {
			text.text=string.Empty;
		} else {
			text.text="Selector";
		}
	}
	public virtual void Main() {
		walls = (Walls)gameObject.GetComponent(typeof(Walls));
	}
}
