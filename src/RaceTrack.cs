/*
 * Places the track at y 13.5 and glides it down toward y 0 at one unit per second, which takes
 * 13.5 seconds. After 20 seconds it sets lerpNumber to 2, and the track then eases toward y -11.5.
 */
using UnityEngine;

[System.Serializable]
public class RaceTrack : MonoBehaviour{
	
	static public  int  lerpNumber;
	
	private  Vector3  firstPos;
	
	private  Vector3  secondPos;
	
	private  Vector3  thirdPos;
	
	private  bool  lerp2Checked;
	
	private  float  timer;
	
	public virtual void  Start (){
		lerpNumber = 1;
		firstPos = new Vector3(0, 13.5f, 12);
		secondPos = new Vector3(0, 0, 12);
		thirdPos = new Vector3(0, -11.5f, 12);
		transform.position = firstPos;
		lerp2Checked = false;
		timer = 0;
	}
	
	public virtual void  Update (){
		timer += Time.deltaTime;
		// lerp2Checked makes the 20-second switch happen once, so later writes to the public
		// lerpNumber are not overwritten.
		if (!lerp2Checked && timer >= 20f){
			lerpNumber = 2;
			lerp2Checked = true;
		}
		if (lerpNumber == 1) {
			transform.position = Vector3.MoveTowards(transform.position, secondPos, Time.deltaTime);
		}else if (lerpNumber == 2) {
			// A factor of deltaTime times 4 covers about 6.7 percent of the remaining gap per
			// frame at 60 frames per second, so the motion slows near the target.
			transform.position = Vector3.Lerp(transform.position, thirdPos, Time.deltaTime * 4);
		}
	}
	
}
