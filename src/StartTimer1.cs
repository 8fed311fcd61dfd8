/*
 * Shows a count that starts at 1 and, after a half-second pause, rises by one each second. Once
 * the count reaches 3, it spawns the startTimer2 prefab at firstPos and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class StartTimer1 : MonoBehaviour {


	public TextMesh timerText;
	public GameObject startTimer2;
	private float timer;
	Vector4 firstPos;
	Vector4 secondPos;
	Vector4 thirdPos;
	Vector4 fourthPos;
	bool lerpMove;
	bool normalMove1;
	bool normalMove2;
	bool timerLocked;
	int timeStep;

	public virtual void Start () {
		firstPos = new Vector4 (-15f, 0.1f, 7);
		secondPos = new Vector4 (-8.2f, 0.2f, 7);
		thirdPos = new Vector4 (2, 0.6f, 7);
		fourthPos = new Vector4 (13.47f, 1.2f, 7);
		timerText = (TextMesh)this.GetComponent("TextMesh");
		timer = 1; 
		timerLocked = true;
		StartCoroutine(timerDelay());
	}
	public virtual IEnumerator timerDelay () {
		yield return new WaitForSeconds (0.5f);
		lerpMove = true;
		timerLocked =false;
	}
	
	public virtual void Update () {
		if (!timerLocked) {
			timer += Time.deltaTime;
			timerText.text = "" + Mathf.Floor(timer);
		}

		// The timer stays at 1 during the 0.5 s pause and then needs 2 more seconds to reach 3, so
		// the hand-off comes about 2.5 s after Start.
		if (timer >= 3) {
			Instantiate(startTimer2, firstPos , this.transform.rotation );
			Destroy(this.gameObject);
		}
	}
}
