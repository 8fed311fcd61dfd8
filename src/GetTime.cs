/*
 * When another script raises getTime, shows the saved end time in bars. If it is higher than the
 * best for the active control type, it records it and raises GetHighTime.setNewPrefs so that
 * display reloads.
 */
using UnityEngine;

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
		float endTime = PlayerPrefs.GetFloat("Endtime");
		float highTime = PlayerPrefs.GetFloat("HighTime");
		float touchHighTime = PlayerPrefs.GetFloat("TouchHighTime");
		int controlType = PlayerPrefs.GetInt("ControlType");
		// The singular or plural choice wraps both control types. For example, 1 shows "1 bar" and
		// 3 shows "3 bars".
		if (endTime == 1)
		{
			switch (controlType)
			{
				case 1: timerText.text = endTime + " bar";
					// Only a strictly greater time replaces the stored best. A tie leaves both the
					// stored best and the high-time display unchanged.
					if (endTime > highTime) { PlayerPrefs.SetFloat("HighTime", endTime); GetHighTime.setNewPrefs = true; } break;
				case 2: timerText.text = endTime + " bar";
					if (endTime > touchHighTime) { PlayerPrefs.SetFloat("TouchHighTime", endTime); GetHighTime.setNewPrefs = true; } break;
			}
		}
		else
		{
			switch (controlType)
			{
				case 1: timerText.text = endTime + " bars";
					if (endTime > highTime) { PlayerPrefs.SetFloat("HighTime", endTime); GetHighTime.setNewPrefs = true; } break;
				case 2: timerText.text = endTime + " bars";
					if (endTime > touchHighTime) { PlayerPrefs.SetFloat("TouchHighTime", endTime); GetHighTime.setNewPrefs = true; } break;
			}
		}
	}
	
	void Main ()
	{
		getHighTime = gameObject.GetComponent(typeof(GetHighTime)) as GetHighTime;
	}
}
