using UnityEngine;

/// <summary>
/// Shows the best bar count for ControlType 1 or 2. Any other value leaves the text as it is.
/// </summary>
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
		float x = PlayerPrefs.GetFloat("HighTime");
		float y = PlayerPrefs.GetFloat("TouchHighTime");
		int z = PlayerPrefs.GetInt("ControlType");
		switch (z)
		{
			// The exact float test means only 1 reads "1 bar"; 1.5 shows "1.5 bars".
			case 1: if (x == 1)
				timeText.text = x + " bar";
				else timeText.text = x + " bars"; break;
			case 2: if (y == 1)
				timeText.text = y + " bar";
				else timeText.text = y + " bars"; break;
		}
	}
}
