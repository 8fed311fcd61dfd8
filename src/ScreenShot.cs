/*
 * Each F2 press saves a numbered capture, Screenshot1.png, Screenshot2.png and so on, with the
 * counter starting at 1 whenever Start runs.
 */
using UnityEngine;

[System.Serializable]
public class ScreenShot : MonoBehaviour{
	
	private  int  ScreenShotInt;
	
	public virtual void  Start (){
		ScreenShotInt = 1;
	}
	
	public virtual void  Update (){
		if (Input.GetKeyDown(KeyCode.F2)) {
			Application.CaptureScreenshot("Screenshot" + ScreenShotInt + ".png");
			ScreenShotInt++;
		}
	}
	
}
