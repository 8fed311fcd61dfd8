/*
 * Reads the saved "SpaceUnlocked" value and publishes the result to Walls.spaceLocked. When
 * unlocked, it shows the Time mode's texts and hides the padlock; when locked, it blanks the texts
 * and shows the padlock. Start raises spaceUnlockCheck, and Update lowers it and starts the check,
 * which waits half a second before reading PlayerPrefs.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;
[Serializable]
public class UnlockSpaceWall : MonoBehaviour
{
	
	[NonSerialized]
	public static bool spaceUnlockCheck;
	public Walls walls;
	private int unlock;
	private int lockType;
	public TextMesh title;
	public TextMesh survive;
	public TextMesh best;
	public TextMesh bars;
	public TextMesh tiltTouchText;
	public GameObject padlock;
	
	public virtual void Start () 
	{
		spaceUnlockCheck = true;
	}
	
	public virtual IEnumerator SpaceUnlockCheck ()
	{
		yield return new WaitForSeconds(0.5f);
		// GetInt returns 0 when the key is missing, so only a stored 1 unlocks; any other value
		// stays locked.
		unlock = PlayerPrefs.GetInt("SpaceUnlocked");
		SpriteRenderer padlockAlpha = (SpriteRenderer)padlock.GetComponent(typeof(SpriteRenderer));

		if (unlock == 1)
		{
			lockType = 1;
			padlockAlpha.color = new Color(padlockAlpha.color.r, padlockAlpha.color.g, padlockAlpha.color.b, 0);
		}
		else
		{
			lockType = 2;
			padlockAlpha.color = new Color(padlockAlpha.color.r, padlockAlpha.color.g, padlockAlpha.color.b, 1);
		}
	}
	
	public virtual void Update ()
	{
		if (spaceUnlockCheck)
		{
			StartCoroutine(SpaceUnlockCheck());
			spaceUnlockCheck = false;
		}
		
		// lockType stays 0 until the check finishes, so for the first half second neither case
		// runs and the texts keep their values.
		switch(lockType)
		{
			case 1:
				title.text = "Time";
				survive.text = "Survive as long as you can";
				best.text = "Best:";
				Walls.spaceLocked = false;
				break;
			case 2:
				title.text = "";
				survive.text = "";
				best.text = "";
				bars.text = "";
				tiltTouchText.text = "";
				Walls.spaceLocked = true;
				break;
		}
	}
	
	public virtual void Main ()
	{
		walls = (Walls)gameObject.GetComponent(typeof(Walls));
	}
}
