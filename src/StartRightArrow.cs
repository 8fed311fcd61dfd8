/*
 * Mirrors the left hint for the right side: it starts 0.75 right of its placed position, drifts
 * right at 1.5 units per second, fades in, starts fading out at 2.5 seconds and is destroyed at 5
 * seconds. A raised static alphaOff, shared by every instance of this class, keeps it invisible.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StartRightArrow : MonoBehaviour {
	[System.NonSerialized]
	public static bool alphaOff;
	[System.NonSerialized]
	public static float maxAlpha;
	public float alpha;
	public int fade;
	public virtual void Start() {
		maxAlpha=0;
		alphaOff=false;
		fade = 1;
		alpha=0;
		Color temp = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		temp.a = alpha;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = temp;
		Vector3 temp2 = transform.position;
		temp2.x = transform.position.x + .75f;
		transform.position = temp2;
		StartCoroutine(FadeOutDelay());
		Destroy(gameObject, 5);
	}
	public virtual void Update() {
		Vector3 temp = transform.position;
		temp.x = transform.position.x + (Time.deltaTime * 1.5f);
		transform.position = temp;
		if (fade == 1) {
			if ( alpha < 1 ) {
				alpha += Time.deltaTime;
				Color temp2 = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
				// Six times the counter reaches full opacity at a counter of about 0.17, long
				// before the counter itself stops at 1.
				temp2.a = alpha * 6;
				((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = temp2;
			}
		}
		if (fade == 2) {
			if ( alpha > 0 ) {
				alpha -= Time.deltaTime;
				Color temp2 = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
				// Three times the counter keeps the displayed alpha at or above 1 until the
				// counter drops below 1/3, so the visible fade happens only in the last third of
				// the countdown.
				temp2.a = alpha * 3;
				((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = temp2;
			}
		}
		// This check runs after both fades, so it wins whenever the flag is set.
		if (alphaOff) {
			Color temp2 = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
			temp2.a = 0;
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = temp2;
		}
	}
	public virtual IEnumerator FadeOutDelay() {
		yield return new WaitForSeconds(2.5f);
		fade = 2;
	}
}
