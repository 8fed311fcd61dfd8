/*
 * Shows the stored best score for the current control type. It reads it at Start and again on the
 * frame after another script sets setNewPrefs.
 */
using UnityEngine;

public class GetHighScore : MonoBehaviour
{
	static public bool setNewPrefs;
	public TextMesh scoreText;
	
	void Start ()
	{
		scoreText = GetComponent(typeof(TextMesh)) as TextMesh;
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
		int highScore = PlayerPrefs.GetInt("HighScore");
		int touchHighScore = PlayerPrefs.GetInt("TouchHighScore");
		int controlType = PlayerPrefs.GetInt("ControlType");
		// A control type other than 1 or 2 leaves the text unchanged.
		switch (controlType)
		{
			case 1: scoreText.text = highScore + " pts"; break;
			case 2: scoreText.text = touchHighScore + " pts"; break;
		}
	}
}
