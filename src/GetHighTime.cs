/*
 * Shows the stored best bar count for the current control type. It refreshes at Start and whenever
 * setNewPrefs is raised.
 */
using UnityEngine;

public class GetHighTime : MonoBehaviour
{
	static public bool setNewPrefs;
	public TextMesh timeText;
	
	void Start ()
	{
		timeText = GetComponent(typeof(TextMesh)) as TextMesh;
		SetNewPrefs();
	}
	
	void Update ()
	{
		if (setNewPrefs == true)
		{
			SetNewPrefs();
			setNewPrefs = false;
		}
	}
	
	void SetNewPrefs ()
	{
		float highTime = PlayerPrefs.GetFloat("HighTime");
		float touchHighTime = PlayerPrefs.GetFloat("TouchHighTime");
		int controlType = PlayerPrefs.GetInt("ControlType");
		switch (controlType)
		{
			// Exactly 1 gets the singular unit. Any other value gets the plural, including the 0
			// that PlayerPrefs returns for a missing key.
			case 1: if (highTime == 1)
				timeText.text = highTime + " bar";
				else timeText.text = highTime + " bars"; break;
			case 2: if (touchHighTime == 1)
				timeText.text = touchHighTime + " bar";
				else timeText.text = touchHighTime + " bars"; break;
		}
	}
}
