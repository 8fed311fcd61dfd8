/*
 * When another script raises getScore, shows the last score. If it beats the best for the current
 * control type, it stores it as the new best and signals GetHighScore to refresh. Two seconds
 * later it spawns the newBest object and shakes the screen.
 */
using UnityEngine;
using System.Collections;

public class GetScore : MonoBehaviour
{
	static public bool getScore;
	
	public GetHighScore getHighScore;
	public ScreenShake screenShake;
	public GameObject newBest;
	public TextMesh scoreText; 
	
	void Start ()
	{
		scoreText = GetComponent(typeof(TextMesh)) as TextMesh;
		getScore = false;
	}
	
	void Update ()
	{
		if (getScore == true)
		{
			GetPrefs();
			// Clearing the flag after the read makes each request run once.
			getScore = false;		
		}			
	}
	
	void GetPrefs ()
	{		
		int score = PlayerPrefs.GetInt("Score");
		int highScore = PlayerPrefs.GetInt("HighScore");
		int touchHighScore = PlayerPrefs.GetInt("TouchHighScore");
		int controlType = PlayerPrefs.GetInt("ControlType");
		switch (controlType)
		{
			case 1: scoreText.text = score + " pts";
				// Only a strictly higher score counts. A score equal to the best writes nothing
				// and spawns no banner.
				if (score > highScore) { StartCoroutine(NewBest()); PlayerPrefs.SetInt("HighScore", score); GetHighScore.setNewPrefs = true; } break;
			case 2:	scoreText.text = score + " pts";
				if (score > touchHighScore) { StartCoroutine(NewBest()); PlayerPrefs.SetInt("TouchHighScore", score); GetHighScore.setNewPrefs = true; } break;
		}
	}
	
	IEnumerator NewBest ()
	{
		yield return new WaitForSeconds(2);
		Instantiate(newBest, transform.position, Quaternion.identity);
		ScreenShake.shake = .5f;
	}
	
	void Main ()
	{
		getHighScore = gameObject.GetComponent(typeof(GetHighScore)) as GetHighScore;
		screenShake = gameObject.GetComponent(typeof(ScreenShake)) as ScreenShake;
	}
}
