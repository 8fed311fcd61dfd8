using UnityEngine;

/// <summary>
/// Start and Update are empty, so attaching this has no per-frame effect.
/// </summary>
[System.Serializable]
public class LeaderBoardButton : MonoBehaviour {

	// Methods

	public virtual void  Start (){
		
	}
	
	public virtual void  Update (){
		
	}
	
	// Required by UnityScript to preserve our "class" javascript behavior
	public virtual void Main() {}
}
