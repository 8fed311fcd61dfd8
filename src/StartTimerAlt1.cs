/*
 * After a 0.25 s pause, the timer counts up from 1, and its whole part selects the sprite shown.
 * Once the timer reaches 3, the object spawns startTimer2 at firstPos and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class StartTimerAlt1 : MonoBehaviour {

	public GameObject startTimer2;
	public Sprite sprite0;
	public Sprite sprite1;
	public Sprite sprite2;

	bool updateTimer;
	private float timer;
	private int number;

	Vector4 firstPos;
	Vector4 secondPos;
	Vector4 thirdPos;
	Vector4 fourthPos;
	bool lerpMove;

	public virtual void Start () {
		firstPos = new Vector4 (-15f, 0.1f, 7);
		secondPos = new Vector4 (-8.2f, 0.2f, 7);
		thirdPos = new Vector4 (2, 0.6f, 7);
		fourthPos = new Vector4 (13.47f, 1.2f, 7);
		number = 1;
		timer = 1;
		lerpMove = false; 
		updateTimer = false;

		StartCoroutine(timerDelay());

	}
	public virtual IEnumerator timerDelay () {
		yield return new WaitForSeconds (0.25f);
		lerpMove = true;
		updateTimer = true;
	}
	
	public virtual void Update () {
		// This check runs before this frame's increment, so the hand-off happens on the frame
		// after the timer crosses 3.
		if (timer >= 3) {
			timer = 2;
			updateTimer = false;
			Instantiate(startTimer2, firstPos , this.transform.rotation );
			Destroy (this.gameObject);
		}	
		
		if (updateTimer) {
			timer += Time.deltaTime;
			number = (int)Mathf.Floor (timer);
		}
		// On the frame the timer crosses 3, number becomes 3. Case 3 keeps sprite2 on screen until
		// the object is destroyed on the next frame.
		switch (number) {
				case 0:
				((SpriteRenderer)this.GetComponent(typeof (SpriteRenderer))).sprite = sprite0;
				break;
				
				case 1:
				((SpriteRenderer)this.GetComponent(typeof (SpriteRenderer))).sprite = sprite1;
				break;
				
				case 2:
				((SpriteRenderer)this.GetComponent(typeof (SpriteRenderer))).sprite = sprite2;
				break;
				
				case 3:
				((SpriteRenderer)this.GetComponent(typeof (SpriteRenderer))).sprite = sprite2;
				break;
				
				}
	}
}
