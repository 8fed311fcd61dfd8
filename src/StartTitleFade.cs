/*
 * Keeps the title material as it is for two seconds, then lowers its alpha by 1.5 per second.
 * Starting from an alpha of 1, it reaches 0 after about 0.67 seconds, and the alpha is then
 * snapped to exactly 0 before the fade stops.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StartTitleFade : MonoBehaviour {
	private bool intoGrey;
	public virtual void Start() {
		intoGrey = false;
		StartCoroutine(AlphaDelay());
	}
	public virtual IEnumerator AlphaDelay() {
		yield return new WaitForSeconds(2);
		intoGrey = true;
	}
	public virtual void Update() {
		Color color = renderer.material.color;
		if (intoGrey) {
			color.a -= Time.deltaTime*1.5f;
			renderer.material.color = color;
			if (color.a <= 0) {
				Color temp = renderer.material.color;
				temp.a = 0;
				renderer.material.color = temp;
				intoGrey=false;
			}
		}
	}
}
