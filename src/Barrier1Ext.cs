using UnityEngine;

/// <summary>
/// Barrier1Ext.triggerOff is its own static, separate from Barrier1.triggerOff.
/// </summary>
[System.Serializable]
public class Barrier1Ext : MonoBehaviour {
//for turning trigger back on...

	public static bool triggerOff;
	
	void  Start (){
		//so it can be used again...
	triggerOff=false;
	}
	
	void  Main (){
	
	}
}
