using UnityEngine;
using System.Collections;

[System.Serializable]
public class TutorialButton : MonoBehaviour {
	public GameObject tutorialButtonSprite;
	
	public AudioClip donk;

	private bool pressActive;
	private Vector3 initScale;
	private bool pulse;
	private float height;
	private float width;
	private int mode;//Tutorial is on if 0, off if 1
	
	public virtual void Start () {	
		// pressActive gates presses. Each accepted press clears it and PressDelay restores it.
		pressActive = true;
		initScale = transform.localScale;
		height = initScale.y +.5f;
		width = initScale.x +.5f;
		pulse = false;
	}
	
	public virtual void Update () {
		if(pulse){ //The button pulses when pressed, then switch to a transparent color depending on how tutorial change
			transform.localScale = new Vector3(width, height, transform.localScale.z);
			height -= 0.1f;
			width -= 0.1f;
			if(height < initScale.y){ //The button size goes down 0.1  on both axis until it reaches its initial scale and stops
				transform.localScale = initScale;
				height = initScale.y +.5f;
				width = initScale.x +.5f;
				pulse = false;
			}
		}
		
		// A missing TutorialActive key reads 0, so the tutorial counts as on until it is turned
		// off. OnMouseDown acts on the mode read here on the last frame.
		mode = PlayerPrefs.GetInt("TutorialActive");
		
		switch(mode){//Hide or show the tutorial dependent on whether the player has turned the game AI helping tutorial text on
		case 0:
		{
			Color color = tutorialButtonSprite.GetComponent<SpriteRenderer>().color;
			color.a = 1;
			tutorialButtonSprite.GetComponent<SpriteRenderer>().color = color;
		}
			break;
		case 1:
		{
			Color color = tutorialButtonSprite.GetComponent<SpriteRenderer>().color;
			color.a = 0.5f;
			tutorialButtonSprite.GetComponent<SpriteRenderer>().color = color;
		}
			break;
		}
	}

	public virtual void OnMouseDown(){
		if(pressActive && mode == 0){ //If the tutorial is active and touched
			PlayerPrefs.SetInt("TutorialActive", 1);
			audio.PlayOneShot(donk);
			pulse = true;
			pressActive = false;
			StartCoroutine(PressDelay());
		} if(pressActive && mode == 1){//Else if it is not active and touched
			PlayerPrefs.SetInt("TutorialActive", 0);
			audio.PlayOneShot(donk);
			pulse = true;
			pressActive = false;
			StartCoroutine(PressDelay());
		} 
	}
	
	public virtual IEnumerator PressDelay(){ //Running a coroutine that sets the bool back to true after 0.25s
		// For 0.25 s further presses are ignored, so a single tap cannot toggle twice.
		yield return new WaitForSeconds(0.25f);
		pressActive = true;
	}

	public virtual void Main () {

	}
}
