/*
 * A banner that plays two sounds when spawned, then runs three stages. It slides fast to secondPos
 * at 34 units per second, creeps to thirdPos at 1 unit per second, then fades out. Reaching
 * thirdPos raises the alphaTrigger flags on the two level-up sprites. Once alpha hits 0, the
 * object is destroyed two seconds later, and lerpType 0 stops any further updates.
 */
using UnityEngine;

public class NewBest1 : MonoBehaviour
{
	public LevelUpFadeOutSprite levelUpFadeOutSprite;
	public LevelUpSpaceSprite levelUpSpaceSprite;
	
	public AudioClip newBestSound;
	public AudioClip barSynth;
	
	private Vector4 firstPos;
	private Vector4 secondPos;
	private Vector4 thirdPos;
	
	private int lerpType;
	
	void Start ()
	{
		firstPos = new Vector4(-17.06f, 3.25f, 0);
		secondPos = new Vector4(-7.86f, 3.65f, 0);
		thirdPos = new Vector4(-6.9f, 3.68f, 0);
		
		transform.position = firstPos;
		transform.eulerAngles = new Vector3(0, 0, 2.5f);
		
		Color startColor = renderer.material.color;
		startColor.a = 1;
		renderer.material.color = startColor;
		lerpType = 1;
		audio.PlayOneShot(barSynth);
		audio.PlayOneShot(newBestSound);
	}
	
	void Update ()
	{
		if (lerpType == 1)
		{
			transform.position = Vector4.MoveTowards(transform.position, secondPos, Time.deltaTime * 34);
			// The equality test succeeds because MoveTowards lands on the target instead of
			// overshooting it.
			if (transform.position == (Vector3)secondPos)
				lerpType = 2;
		}
		else if (lerpType == 2)
		{
			transform.position = Vector4.MoveTowards(transform.position, thirdPos, Time.deltaTime);
			if (transform.position == (Vector3)thirdPos)
			{
				lerpType = 3;
				LevelUpFadeOutSprite.alphaTrigger = true;
				LevelUpSpaceSprite.alphaTrigger = true;
			}
		}
		else if (lerpType == 3)
		{
			Color color = renderer.material.color;
			color.a -= Time.deltaTime * 2;
			renderer.material.color = color;
			if (renderer.material.color.a <= 0)
			{
				Destroy(this.gameObject, 2);
				lerpType = 0;
			}
		}
	}
	
	void Main ()
	{
		levelUpFadeOutSprite = gameObject.GetComponent(typeof(LevelUpFadeOutSprite)) as LevelUpFadeOutSprite;
		levelUpSpaceSprite = gameObject.GetComponent(typeof(LevelUpSpaceSprite)) as LevelUpSpaceSprite;
	}
}
