/*
 * Shows a sprite count that advances every half-second while the object slides through three legs:
 * a fast approach to secondPos, a slow drift to thirdPos and a fast exit to fourthPos. It destroys
 * itself on reaching fourthPos.
 */
using UnityEngine;

public class StartTimerAlt2 : MonoBehaviour {
	
	public Sprite sprite0;
	public Sprite sprite1;
	public Sprite sprite2;
	public Sprite sprite3;
	public Sprite sprite4;
    bool updateTimer;
    private float timer;
	private int number;
	
	Vector4 firstPos;
	Vector4 secondPos;
	Vector4 thirdPos;
	Vector4 fourthPos;
	bool lerpMove;
	bool normalMove1;
	bool normalMove2;
	
	public virtual void Start () {
		firstPos = new Vector4 (-15f, -0.8f, 7);
		secondPos = new Vector4 (-8.2f, -0.3f, 7);
		thirdPos = new Vector4 (2, 0.2f, 7);
		fourthPos = new Vector4 (13.47f, 0.7f, 7);
		number = 1;
		timer = 1;
        lerpMove = true;
		updateTimer = true; 

	}

	
	public virtual void Update () {

		if (updateTimer) {
			timer += Time.deltaTime;
			// The timer starts at 1, so number starts at 2 and rises by one every 0.5 s. Values 2,
			// 3, 4 and 5 show sprite1, sprite2, sprite3 and sprite4, and values above 5 leave the
			// last sprite in place.
			number = (int)Mathf.Floor (timer * 2);
		}
		switch (number) {
			case 0:
				((SpriteRenderer)this.GetComponent(typeof (SpriteRenderer))).sprite = sprite0;
				break;
			
			case 1:
				((SpriteRenderer)this.GetComponent(typeof (SpriteRenderer))).sprite = sprite1;
				break;
			
			case 2:
				((SpriteRenderer)this.GetComponent(typeof (SpriteRenderer))).sprite = sprite1;
				break;
			
			case 3:
				((SpriteRenderer)this.GetComponent(typeof (SpriteRenderer))).sprite = sprite2;
				break;
			
			case 4:
				((SpriteRenderer)this.GetComponent(typeof (SpriteRenderer))).sprite = sprite3;
				break;
			
			case 5:
				((SpriteRenderer)this.GetComponent(typeof (SpriteRenderer))).sprite = sprite4;
				break;

			}
		

		// Each leg hands over to the next only when the position exactly equals its target, and
		// the next if runs in the same frame.
		if (lerpMove == true) {
			this.transform.position = Vector4.MoveTowards(this.transform.position , secondPos , Time.deltaTime * 35);
			if (this.transform.position == (Vector3)secondPos ) {
				lerpMove = false;
				normalMove1 = true;
			}
		}
		if (normalMove1 == true) {
			this.transform.position = Vector4.MoveTowards(this.transform.position , thirdPos , Time.deltaTime * 7.4f);
			if (this.transform.position == (Vector3)thirdPos ) {
				normalMove1 = false;
				normalMove2 = true;
			}
		}
		if (normalMove2 == true) {
			// The legs take about 0.19 s, 1.38 s and 0.23 s. The object is therefore destroyed
			// near timer 2.8, when number is 5 and sprite4 is showing.
			this.transform.position = Vector4.MoveTowards(this.transform.position , fourthPos , Time.deltaTime * 50);
			if (this.transform.position == (Vector3)fourthPos ) {
				normalMove2 = false;
				Destroy(this.gameObject);
			}
		}
		
	}
}
