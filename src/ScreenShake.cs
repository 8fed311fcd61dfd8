/*
 * Jitters the target camera while the shared shake value is positive, placing it at a random x and
 * y between 0 and shake, at z -10. shake drains by decreaseFactor per second, so a value of 0.7
 * lasts 0.7 seconds at the default rate.
 */
using UnityEngine;

[System.Serializable]
public class ScreenShake : MonoBehaviour{
	
	static public  float  shake;
	
	public Camera targetCamera;
	
	public  float  shakeAmount  =  0.7f;
	
	public  float  decreaseFactor  =  1.0f;
	
	public virtual void  Start (){
		shake = 0;
	}
	
	public virtual void  Update (){
		if (shake > 0){
			targetCamera.transform.localPosition = new Vector3(Random.Range(0, shake), 
			                                                         Random.Range(0, shake), 
			                                                         -10);
			shake -= Time.deltaTime * decreaseFactor;
		}else{
			shake = 0;
		}
	}
	
}
