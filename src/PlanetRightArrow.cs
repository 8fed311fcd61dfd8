/*
 * Drifting sprite that shifts 0.75 units right on Start, moves right at 1.5 units per second and
 * destroys itself after 5 s. While fade is 1, alpha rises by 6 per second up to about 0.5. After
 * 3.75 s the coroutine sets fade to 2 and alpha falls by 3 per second. The static alphaOff flag
 * forces alpha to 0 for every arrow while it is true.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlanetRightArrow : MonoBehaviour {
	public float alpha;
	public int fade;
	public Color lightGrey;
	[System.NonSerialized]
	public static bool alphaOff;
	[System.NonSerialized]
	public static float maxAlpha;

	// Use this for initialization
	public virtual void Start() {
		maxAlpha = 0;
		alphaOff = false;
		fade = 1;
		alpha = 0;
		Color temp = ((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).color;
		temp.a = alpha;
		((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).color = temp;
		((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).color = lightGrey;
		Vector3 temp2 = transform.position;
		temp2.x = transform.position.x + 0.75f;
		transform.position = temp2;
		StartCoroutine(FadeOutDelay());
		Destroy(gameObject, 5);
	}
	
	public virtual void Update() {
		Vector3 temp2 = transform.position;
		temp2.x = transform.position.x + (Time.deltaTime * 1.5f);
		transform.position = temp2;
		// alpha can pass 0.5 by one step; for example, at 60 fps 0.45 becomes 0.55 and then stops.
		if ((fade == 1) && alpha < 0.5f) {
			alpha += Time.deltaTime * 6;
			Color temp = ((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).color;
			temp.a = alpha;
			((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).color = temp;
		}
		if ((fade == 2) && alpha > 0) {
			alpha -= Time.deltaTime * 3;
			Color temp3 = ((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).color;
			temp3.a = alpha;
			((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).color = temp3;
		}
		// This runs after the fade steps, so it wins over them while alphaOff is true, and the
		// alpha field is left unchanged.
		if (alphaOff) {
			Color temp4 = ((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).color;
			temp4.a = 0;
			((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).color = temp4;
		}
	}
	
	public virtual IEnumerator FadeOutDelay() {
		yield return new WaitForSeconds(3.75f);
		fade = 2;
	}
	
	public virtual void Main() {
	}
}
