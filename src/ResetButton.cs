/*
 * On the first click it zeroes every stored high score, best time, trophy flag and unlock flag in
 * PlayerPrefs. It writes zero into four score labels and raises static flags asking the
 * wall-unlock and trophy scripts to re-check. It also plays a sound and pulses the button.
 * pressActive is never set true again here, so one reset works per load of this component.
 */
using UnityEngine;

public class ResetButton : MonoBehaviour
{
	public TrophyHandler trophyHandler;
	public UnlockSpaceWall unlockSpaceWall;
	public UnlockPlanetWall unlockPlanetWall;
	public AudioClip donk;
	
	public TextMesh fadeoutHighScore;
	public TextMesh fadeoutHighTime;
	public TextMesh spaceHighTime;
	public TextMesh planetHighScore;
	
	bool pressActive;
	
	Vector3 initScale;
	bool pulse;
	float height;
	float width;
	
	void Start ()
	{
		pressActive = true;
		
		initScale = this.transform.localScale;
		
		// Pulse sizing matches GoButton: start 0.5 above the initial scale, shrink 0.1 per frame,
		// and restore the exact initial scale once height falls below it.
		height = initScale.y + 0.5f;
		width = initScale.x + 0.5f;
		pulse = false;
	}
	
	void Update ()
	{
		if (pulse)
		{
			this.transform.localScale = new Vector3(width, height, this.transform.localScale.z);
			height -= 0.1f;
			width -= 0.1f;
			
			if (height < initScale.y)
			{
				this.transform.localScale = initScale;
				height = initScale.y + 0.5f;
				width = initScale.x + 0.5f;
				pulse = false;
			}
		}
	}
	
	void OnMouseDown ()
	{
		if (pressActive)
		{
			PlayerPrefs.SetInt("HighScore", 0);
			PlayerPrefs.SetFloat("HighTime", 0);
			
			PlayerPrefs.SetInt("TouchHighScore", 0);
			PlayerPrefs.SetFloat("TouchHighTime", 0);
			
			PlayerPrefs.SetFloat("SpaceTiltHighTime", 0);
			PlayerPrefs.SetFloat("SpaceTouchHighTime", 0);
			
			PlayerPrefs.SetInt("PlanetTiltHighScore", 0);
			PlayerPrefs.SetInt("PlanetTouchHighScore", 0);
			
			PlayerPrefs.SetInt("FadeOutTrophy1", 0);
			PlayerPrefs.SetInt("FadeOutTrophy2", 0);
			PlayerPrefs.SetInt("FadeOutTrophy3", 0);
			PlayerPrefs.SetInt("FadeOutTrophy4", 0);
			
			PlayerPrefs.SetInt("SpaceTrophy1", 0);
			PlayerPrefs.SetInt("SpaceTrophy2", 0);
			PlayerPrefs.SetInt("SpaceTrophy3", 0);
			PlayerPrefs.SetInt("SpaceTrophy4", 0);
			
			PlayerPrefs.SetInt("PlanetTrophy1", 0);
			PlayerPrefs.SetInt("PlanetTrophy2", 0);
			PlayerPrefs.SetInt("PlanetTrophy3", 0);
			PlayerPrefs.SetInt("PlanetTrophy4", 0);
			
			// Both unlock keys are cleared before the re-check flags are raised in the same click.
			PlayerPrefs.SetInt("SpaceUnlocked", 0);
			PlayerPrefs.SetInt("PlanetUnlocked", 0);
			UnlockSpaceWall.spaceUnlockCheck = true;
			UnlockPlanetWall.planetUnlockCheck = true;
			
			// Label texts use the same unit words as the other score displays ("pts", "bars",
			// "points").
			fadeoutHighScore.text = "0 pts";
			fadeoutHighTime.text = "0 bars";
			spaceHighTime.text = "0 bars";
			planetHighScore.text = "0 points";
			
			TrophyHandler.checkTrophies = true;
			
			audio.PlayOneShot(donk);
			
			pulse = true;
			// With pressActive left false, later clicks do nothing until the component starts
			// again.
			pressActive = false;
		}
	}
	
	void Main ()
	{
		trophyHandler = (TrophyHandler) gameObject.GetComponent(typeof(TrophyHandler));
		unlockSpaceWall = (UnlockSpaceWall) gameObject.GetComponent(typeof(UnlockSpaceWall));
		unlockPlanetWall = (UnlockPlanetWall) gameObject.GetComponent(typeof(UnlockPlanetWall));
	}
}
