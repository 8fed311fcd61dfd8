using UnityEngine;

[System.Serializable]
public class SleepStop : MonoBehaviour{
	
	public virtual void  Start (){
		// -1 is Unity's SleepTimeout.NeverSleep, so the screen never dims.
		Screen.sleepTimeout = -1;
	}
	
	public virtual void  Update (){
	}
}
