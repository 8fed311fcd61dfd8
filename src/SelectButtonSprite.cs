using UnityEngine;

/// <summary>
/// Alpha of the select button sprite: 1 blinks, 2 holds opaque, other values leave it unchanged.
/// </summary>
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
				// PingPong over 0..1 at double speed: fully visible after 0.5 s, back to clear at
				// 1 s.
				float alpha = Mathf.PingPong(Time.time * 2, 1);
				Color temp = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
				temp.a = alpha;
				((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = temp;
			break;
			case 2:
				int a = 1;
				Color temp2 = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
				temp2.a = a;
				((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = temp2;
			break;
		}
	}
}
