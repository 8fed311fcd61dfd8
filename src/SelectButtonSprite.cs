/*
 * Sets the button sprite's alpha from the static alphaType. A value of 1 blinks it, ping-ponging
 * alpha from 0 to 1 and back once per second. A value of 2 holds it fully opaque, and any other
 * value leaves the last alpha in place.
 */
using UnityEngine;

[System.Serializable]
public class SelectButtonSprite : MonoBehaviour {
	[System.NonSerialized]
	public static int alphaType;
	public virtual void Start() {
		alphaType = 1;
	}
	public virtual void Update() {
		switch (alphaType) {
			case 1:
				Color temp = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
				temp.a = Mathf.PingPong(Time.time * 2, 1);
				((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = temp;
			break;
			case 2:
				Color temp2 = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
				temp2.a = 1;
				((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = temp2;
			break;
		}
	}
}
