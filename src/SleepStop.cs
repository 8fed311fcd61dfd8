/*
 * Switches off the device's screen sleep timeout once at start; Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class SleepStop : MonoBehaviour{
	
	public virtual void  Start (){
		// The screen never dims.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	public virtual void  Update (){
	}
}
