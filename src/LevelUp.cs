/*
 * Runs a level-up banner through three stages picked by lerpType: a fast slide from the first
 * point to the second, a slow drift to the third, then a fade-out of its material that ends with
 * the object being destroyed. Reaching the third point also sets the static triggers that start
 * the fades in LevelUpFadeOutSprite and LevelUpSpaceSprite.
 */
using UnityEngine;

[System.Serializable]
public class LevelUp : MonoBehaviour {

	// Public
	
	public LevelUpFadeOutSprite levelUpFadeOutSprite;
	public LevelUpSpaceSprite levelUpSpaceSprite;
	
	// Private

	private Vector4 firstPos;
	private Vector4 secondPos;
	private Vector4 thirdPos;
	private int lerpType;
	
	// Methods

	public virtual void  Start (){
		firstPos = new Vector4(-17.06f, 3.25f, 0);
		secondPos = new Vector4(-7.86f, 3.65f, 0);
		thirdPos = new Vector4(-6.9f, 3.68f, 0);
		
		transform.position = firstPos;
		transform.eulerAngles = new Vector3(0, 0, 2.5f);
		
		Color color = renderer.material.color;
		color.a = 1;
		renderer.material.color = color;
		
		lerpType = 1;
	}
	
	public virtual void  Update (){
		switch (lerpType){
		case 1:
			transform.position = Vector4.MoveTowards(transform.position, secondPos, Time.deltaTime * 34);
			
			if(transform.position == (Vector3)secondPos)
				lerpType = 2;
			break;
		
		case 2:
			transform.position = Vector4.MoveTowards(transform.position, thirdPos, Time.deltaTime);
			
			// The drift covers about 0.96 units at 1 per second, so the triggers fire roughly a
			// second after the fast slide ends.
			if(transform.position == (Vector3)thirdPos){
				lerpType = 3;
				LevelUpFadeOutSprite.alphaTrigger = true;
				LevelUpSpaceSprite.alphaTrigger = true;
			}
			break;
			
		case 3:
			Color color = renderer.material.color;
			color.a = renderer.material.color.a - Time.deltaTime * 3;
			renderer.material.color = color;
			
			// Alpha falls by 3 per second from 1, so the object is removed after about 0.33 s.
			if(renderer.material.color.a <= 0)
				Destroy(gameObject);
			break;
		}
	}
	
	// Required by UnityScript to preserve our "class" javascript behavior
	public virtual void Main() {
		levelUpFadeOutSprite = ((LevelUpFadeOutSprite)gameObject.GetComponent(typeof(LevelUpFadeOutSprite)));
		levelUpSpaceSprite = ((LevelUpSpaceSprite)gameObject.GetComponent(typeof(LevelUpSpaceSprite)));
	}
}
