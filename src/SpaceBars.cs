/*
 * Shows a stored best time as "<n> bars", taking the tilt or touch record according to the
 * ControlType preference; it rereads only while the static checkMode flag is raised and clears it
 * afterwards.
 */
using UnityEngine;

[System.Serializable]
public class SpaceBars : MonoBehaviour {
	[System.NonSerialized]
	public static bool checkMode;
	public TextMesh text;
	private int controlSwitch;
	private float time;
	public virtual void Start() {
		checkMode = true;
	}
	public virtual void Update() {
		if (checkMode) {
			CheckMode();
			checkMode=false;
		}
	}
	public virtual void CheckMode() {
		controlSwitch = PlayerPrefs.GetInt("ControlType");
		// For any control type other than 1 or 2, time keeps its previous value, which starts at
		// 0, so the label reads "0 bars".
		switch (controlSwitch) {
		case 1:
			time = PlayerPrefs.GetFloat("SpaceTiltHighTime");
			break;
		case 2:
			time = PlayerPrefs.GetFloat("SpaceTouchHighTime");
			break;
		}
		text.text=string.Empty+time+" bars";
	}
}
