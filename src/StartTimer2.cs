/*
 * Moves a counter through three legs and then destroys itself: a fast approach from firstPos to
 * secondPos, a slow drift to thirdPos and a fast exit to fourthPos. The text shows floor(timer*2),
 * which counts half-seconds starting from 1.
 */
using UnityEngine;

public class StartTimer2 : MonoBehaviour {

	public TextMesh timerText;
	private float timer;
	Vector4 firstPos;
	Vector4 secondPos;
	Vector4 thirdPos;
	Vector4 fourthPos;
	bool lerpMove;
	bool normalMove1;
	bool normalMove2;
	int timeStep;
	
	// Use this for initialization
	public virtual void Start () {
		timer = 0.5f; 
		firstPos = new Vector4 (-15f, 5.1f, 7);
		secondPos = new Vector4 (-8.2f, 5.2f, 7);
		thirdPos = new Vector4 (2, 5.6f, 7);
		fourthPos = new Vector4 (13.47f, 6.2f, 7);
		timerText = (TextMesh)this.GetComponent("TextMesh");
		this.transform.position = firstPos;
		lerpMove = true;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		timer += Time.deltaTime;
		timerText.text = "" + Mathf.Floor(timer * 2);

		// The legs run in sequence, and when one ends the next if starts in that same frame. Exact
		// equality works because MoveTowards lands on its target without overshooting.
		if (lerpMove == true) {
			this.transform.position = Vector4.MoveTowards(this.transform.position , secondPos , Time.deltaTime * 35);
			if (this.transform.position == (Vector3)secondPos ) {
				lerpMove = false;
				normalMove1 = true;
			}
		}
		if (normalMove1 == true) {
			// At 7.4 units per second, the roughly 10.2-unit drift from x -8.2 to 2 takes about
			// 1.4 s.
			this.transform.position = Vector4.MoveTowards(this.transform.position , thirdPos , Time.deltaTime * 7.4f);
			if (this.transform.position == (Vector3)thirdPos ) {
				normalMove1 = false;
				normalMove2 = true;
			}
		}
		if (normalMove2 == true) {
			this.transform.position = Vector4.MoveTowards(this.transform.position , fourthPos , Time.deltaTime * 50);
			if (this.transform.position == (Vector3)fourthPos ) {
				normalMove2 = false;
				Destroy(this.gameObject);
			}
		}
		
	}
}
