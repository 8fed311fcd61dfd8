/*
 * Shows the planet high score for the saved control type. It runs once in the first Update and
 * again whenever another script sets static checkMode.
 */
using UnityEngine;

public class PlanetScore : MonoBehaviour
{
	public static bool checkMode;
	
	public TextMesh text;
	
	int controlSwitch;
	float score;
	
	void Start ()
	{
		checkMode = true;
	}
	
	void Update ()
	{
		if (checkMode)
		{
			CheckMode();
			checkMode = false;
		}
	}
	
	void CheckMode ()
	{
		controlSwitch = PlayerPrefs.GetInt("ControlType");
		
		// A missing ControlType key reads as 0 from PlayerPrefs. That value, or anything other
		// than 1 or 2, leaves score unchanged, which is 0 the first time, so the label shows "0
		// points".
		switch (controlSwitch)
		{
		case 1:
			score = PlayerPrefs.GetInt("PlanetTiltHighScore");
			break;
		
		case 2:
			score = PlayerPrefs.GetInt("PlanetTouchHighScore");
			break;
		}
		
		text.text = "" + score + " points";
	}
}
