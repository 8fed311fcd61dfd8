using UnityEngine;
using System.Collections;

[System.Serializable]
public class UnlockPlanetWall : MonoBehaviour {
	public static bool planetUnlockCheck;
	public Walls walls;
	public TextMesh title;
	public TextMesh survive;
	public TextMesh best;
	public TextMesh points;
	public TextMesh tiltTouchText;
	public GameObject padlock;

	private int unlock;
	private int lockType;

	public virtual void Start () {
		// planetUnlockCheck is a static request flag that any script can raise for a fresh check.
		// It is raised here so the check runs on load.
		planetUnlockCheck = true;
	}
	
	public virtual IEnumerator PlanetUnlockCheck(){
		// Until this delay ends lockType stays 0, so the switch in Update changes nothing for the
		// first half second.
		yield return new WaitForSeconds (0.5f); //Wait just long enough for the world to fully scale back in back space mode. 0.5 was the closest I could get it to a seamless effect
		unlock = PlayerPrefs.GetInt("PlanetUnlocked");	//Could be the colliders which have a slowish lerping effect
		SpriteRenderer padlockAlpha = padlock.GetComponent<SpriteRenderer>();
		// Any value but 1, including a missing key, counts as locked.
		if(unlock == 1){ 
			lockType = 1;
			Color color = padlockAlpha.color;
			color.a = 0; //Again, just like in the main menu, if unlocked hide the padlock, otherwise show it
			padlockAlpha.color = color;
		} else {
			lockType = 2;
			Color color = padlockAlpha.color;
			color.a = 1;
			padlockAlpha.color = color;
		}
	}

	public virtual void Update () {
		if(planetUnlockCheck){
			StartCoroutine(PlanetUnlockCheck());
			planetUnlockCheck = false;
		}
	
		// This runs every frame, so while locked these texts stay blank even if other scripts
		// write them, and Walls.planetLocked is set again each frame.
		switch(lockType){
		case 1://If the player has unlocked the planet world, give back the text and don't count the walls us colliders
			title.text = "Score";
			survive.text = "Rack up as many points as you can!";
			best.text = "Best:";
			Walls.planetLocked = false;
			break;
		case 2://If the palyer hasn't unlocked the planet world, hide the text and allow the walls to collide
			title.text = "";
			survive.text = "";
			best.text = "";
			points.text = "";
			tiltTouchText.text = "";
			Walls.planetLocked = true;//Instead of deactivating and reactivating their colliders which caused a delay on back button back to space controller presses, I  just lerp them
			break;										//here only in the planet locked mode
		}
	}
	
	public virtual void Main () {
		walls = gameObject.GetComponent<Walls>();
	}
}
