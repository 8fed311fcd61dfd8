using UnityEngine;

/// <summary>
/// Shows "Endtime" as bars survived and saves it as the best for the control type if it is higher.
/// Unlike the score, no banner appears here.
/// </summary>
public class GetTime : MonoBehaviour
{
	static public bool getTime;
	
	public TextMesh timerText;
	public GetHighTime getHighTime;
	
	void Start ()
	{
		timerText = GetComponent(typeof(TextMesh)) as TextMesh;
		getTime = false;
	}
	
	void Update ()
	{
		if (getTime == true)
		{
			GetPrefs();
			getTime = false;
		}
	}
	
	void GetPrefs ()
	{	
		float x = PlayerPrefs.GetFloat("Endtime");
		float y = PlayerPrefs.GetFloat("HighTime");
		float z = PlayerPrefs.GetFloat("TouchHighTime");
		int w = PlayerPrefs.GetInt("ControlType");
		// Both branches update the best the same way. Only the "bar"/"bars" suffix differs, and
		// exactly 1 gets the singular.
		if (x == 1)
		{
			switch (w)
			{
				case 1: timerText.text = x + " bar";
					// The comparison is strict, so equal values leave the saved best and the
					// display untouched.
					if (x > y) { PlayerPrefs.SetFloat("HighTime", x); GetHighTime.setNewPrefs = true; } break;
				case 2: timerText.text = x + " bar";
					if (x > z) { PlayerPrefs.SetFloat("TouchHighTime", x); GetHighTime.setNewPrefs = true; } break;
			}
		}
		else
		{
			switch (w)
			{
				case 1: timerText.text = x + " bars";
					if (x > y) { PlayerPrefs.SetFloat("HighTime", x); GetHighTime.setNewPrefs = true; } break;
				case 2: timerText.text = x + " bars";
					if (x > z) { PlayerPrefs.SetFloat("TouchHighTime", x); GetHighTime.setNewPrefs = true; } break;
			}
		}
	}
	
	void Main ()
	{
		getHighTime = gameObject.GetComponent(typeof(GetHighTime)) as GetHighTime;
	}
}
