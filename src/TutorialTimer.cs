/*
 * Counts elapsed time into three counters shown by bar components and glides the timer across the
 * screen. Start resets everything, places the timer at the first position and, after four seconds,
 * sets off the move to the second. Other code steers it through the static flags updateTimer,
 * prefsLocked and lerpType.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TutorialTimer : MonoBehaviour
{
	//When updateTimer is true, the timer will update its values.
	[System.NonSerialized]static public bool updateTimer;
	
	//When prefsLocked is true, the timer will stop changing the player preferences.
	[System.NonSerialized]static public bool prefsLocked;
	
	//Selects where the timer moves: 1 to the second position, 2 to the third, 0 stays put.
	[System.NonSerialized]static public int lerpType;
	
	public BarTens barTens;
	public BarUnits barUnits;
	public BarCounts barCounts;
	private float timer;
	private float timerEnd;
	private int timerTens;
	private int timerUnits;
	private int timerCounts;
	private float timerTensDelta;
	private float timerUnitsDelta;
	private float timerCountsDelta;
	private Vector4 firstPos;
	private Vector4 secondPos;
	private Vector4 thirdPos;
	
	public void  Start ()
	{
		ClickTens();
		ClickUnits();
		ClickCounts();
		// A Vector4 built from three values gets w = 0; only x, y and z reach the transform.
		firstPos = new Vector4 (-17.19233f, -0.73675f, 7);
		secondPos = new Vector4 (-1.2f, 0, 7);
		thirdPos = new Vector4 (17.5f, 0.73f, 7);
		transform.position = firstPos;
		lerpType = 0;
		updateTimer = false;
		prefsLocked = false;
		StartCoroutine (timerDelay ());
	}
	
	public void  Update ()
	{
		//Begins updating timer, each bead counter resets once it reaches 10.
		if (updateTimer) 
		{
			timer = timer + Time.deltaTime;
			// Half the elapsed time, truncated to tenths: timer = 3.7 gives floor(18.5) / 10 =
			// 1.8.
			timerEnd = Mathf.Floor (timer * 5) / 10;
			
			timerCountsDelta = timerCountsDelta + Time.deltaTime;
			// Rises one step per 0.2 s and hits 10 at 2 s, which resets it; units hit 10 at 20 s
			// and tens at 200 s.
			timerCounts = (int)(Mathf.Floor (timerCountsDelta * 10) / 2);
			BarCounts.number = timerCounts;
			
			if (timerCounts >= 10)
			ClickCounts ();
			
			timerUnitsDelta = timerUnitsDelta + Time.deltaTime;
			timerUnits = (int)(Mathf.Floor (timerUnitsDelta) / 2);
			BarUnits.number = timerUnits;
			
			if (timerUnits >= 10)
			ClickUnits ();
			
			timerTensDelta = timerTensDelta + Time.deltaTime;
			timerTens = (int)(Mathf.Floor (timerTensDelta / 10) / 2);
			BarTens.number = timerTens;
			
			if (timerTens >= 10)
			ClickTens ();
			
			
			// Written on every counting frame until prefsLocked is set, so the saved value is the
			// last one before locking.
			if (prefsLocked == false) PlayerPrefs.SetFloat ("Endtime", timerEnd);
		}
		
		//Easing is used to move the timer across the screen.
		switch (lerpType) {
			case 1:
				// Covers Time.deltaTime * 8 of the remaining gap each frame, about 13% at 60 fps,
				// so the timer slows near the target; Unity's approximate == ends the move.
				transform.position = Vector4.Lerp (transform.position, secondPos, Time.deltaTime * 8);
				if (transform.position == (Vector3)secondPos)
					lerpType = 0;
				break;
			case 2:
				transform.position = Vector4.Lerp (transform.position, thirdPos, Time.deltaTime * 8);
				if (transform.position == (Vector3)thirdPos)
					lerpType = 0;
				break;
		}
	}
	
	public void  ClickTens ()
	{
		timerTensDelta = 0;
		BarTens.number = 0;
		timerUnits = 0;
	}
	
	public void  ClickUnits ()
	{
		timerUnitsDelta = 0;
		BarUnits.number = 0;
		timerUnits = 0;
	}
	
	public void  ClickCounts ()
	{
		timerCountsDelta = 0;
		BarCounts.number = 0;
		timerCounts = 0;
	}
	
	public System.Collections.IEnumerator timerDelay ()
	{
		yield return new WaitForSeconds (4);
		lerpType = 1;
		yield return new WaitForSeconds (.25f);
	}
	
	public void  Main ()
	{
		barTens = (BarTens)gameObject.GetComponent (typeof (BarTens));
		barUnits = (BarUnits)gameObject.GetComponent (typeof (BarUnits));
		barCounts = (BarCounts)gameObject.GetComponent (typeof (BarCounts));
	}
}
