/*
 * Runs a survival timer. After 4 s the timer eases in from the left, and 0.25 s later it starts
 * accumulating time. Each frame it saves floor(timer*5)/10 as "Endtime" in PlayerPrefs unless
 * prefsLocked is set. It also feeds three bar displays through their static number fields, and a
 * Click method resets each bar when it reaches 10.
 */
using UnityEngine;
using System.Collections;

public class Timer : MonoBehaviour {

	public static bool updateTimer;
	public BarTens barTens;
	public BarUnits barUnits;
	public BarCounts barCounts;
	public static bool prefsLocked;
	float timer;
	float timerEnd;
	int timerTens;
	int timerUnits;
	int timerCounts;
	float timerTensDelta;
	float timerUnitsDelta;
	float timerCountsDelta;
	Vector4 firstPos;
	Vector4 secondPos;
	Vector4 thirdPos;
	public static int lerpType;

	// Use this for initialization
	public virtual void Start () {
		// Zeroes the three bar displays before the timer starts.
		ClickTens ();
		ClickUnits ();
		ClickCounts ();

		firstPos = new Vector4 (-19.403f, -0.8811f, 7);
		secondPos = new Vector4 (-1.2f, 0f, 7);
		thirdPos = new Vector4 (17.50f, 0.73f, 7);

		this.transform.position = firstPos;
		lerpType = 0;
        updateTimer = false;
		prefsLocked = false;

		StartCoroutine (timerDelay());


	}
	
	// Update is called once per frame
	public virtual void Update () {

		if (updateTimer) {
			timer += Time.deltaTime;
			// The stored value is half the elapsed time, rounded down to a tenth: after 3.37 s,
			// floor(16.85) is 16, giving 1.6.
			timerEnd = (Mathf.Floor ((timer *5)) /10);
			timerCountsDelta += Time.deltaTime;
			// Counts step once per 0.2 s: at 0.45 s, floor(4.5)/2 gives 2, and at 2.0 s the value
			// hits 10 and resets.
			timerCounts = (int)(Mathf.Floor (timerCountsDelta*10)/2);
			BarCounts.number = timerCounts;
			if (timerCounts >= 10f){
				ClickCounts();
			}
			timerUnitsDelta += Time.deltaTime;
			// Units step every 2 s and reach 10 at 20 s.
			timerUnits = (int)(Mathf.Floor (timerUnitsDelta)/2);
			BarUnits.number = timerUnits;
			if (timerUnits >= 10f){
				ClickUnits();
			}
			timerTensDelta += Time.deltaTime;
			// Tens step every 20 s, since floor(delta/10) must rise by 2, and they reach 10 at 200
			// s.
			timerTens = (int)(Mathf.Floor (timerTensDelta/10)/2);
			BarTens.number = timerTens;
			if (timerTens >= 10f){
				ClickTens();
			}
			if (!prefsLocked){
				// Because this is written every frame while the timer runs, the saved value tracks
				// the latest time until prefsLocked is set.
				PlayerPrefs.SetFloat ("Endtime", timerEnd);
			}
		}
		switch (lerpType) {
					case 1: 
					// Each frame closes deltaTime*8 of the gap, and lerpType returns to 0 only
					// when the position exactly equals the target.
					this.transform.position = Vector4.Lerp(this.transform.position , secondPos , Time.deltaTime * 8);
					if (this.transform.position == (Vector3)secondPos ) {
						lerpType = 0;
					}
					break;
					
					case 2: 
					this.transform.position = Vector4.Lerp(this.transform.position , thirdPos , Time.deltaTime * 8);
					if (this.transform.position == (Vector3)thirdPos ) {
						lerpType = 0;

					}
					break;
				}



	}
	public virtual void ClickTens () {
		timerTensDelta = 0;
		BarTens.number = 0;
		timerUnits = 0;
	}

	public virtual void ClickUnits () {
		timerUnitsDelta = 0;
		BarUnits.number = 0;
		timerUnits = 0;
	}

	public virtual void ClickCounts () {
		timerCountsDelta = 0;
		BarCounts.number = 0;
		timerCounts = 0;
	}

	public virtual IEnumerator timerDelay () {
		yield return new WaitForSeconds (4);
		lerpType = 1;
		yield return new WaitForSeconds (0.25f);
		updateTimer = true;
	}

	/// <summary>
	/// Looks up the three bar components on this same GameObject.
	/// </summary>
	public virtual void Main () {
		barTens = (BarTens)this.gameObject.GetComponent(typeof(BarTens));
		barUnits = (BarUnits)this.gameObject.GetComponent(typeof(BarUnits));
		barCounts = (BarCounts)this.gameObject.GetComponent(typeof(BarCounts));
	}

}
