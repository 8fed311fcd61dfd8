using UnityEngine;

/// <summary>
/// Flash overlay, invisible after Start. It jumps to full alpha when flashIsCalled is raised, then
/// fades at 1.5 per second, from full to clear in about 0.67 s.
/// </summary>
public class Flash1On : MonoBehaviour {
	
	//the parameter that is called to start the fade.
	public static bool flashIsCalled;
	
	////////////////////////////////////
	//initialize first so the others below work.
		public void Start () {
		Color change = renderer.material.color;
        change.a = 0;
        renderer.material.color = change;
	}
	////////////////////////////////////
	
	
	public void Update () {
		
				
		Color change = renderer.material.color;
        change.a = change.a - Time.deltaTime*1.5f;
        renderer.material.color = change;
		
		// The fade runs first, so the triggering frame shows alpha 1. Nothing clamps alpha at 0.
		if(flashIsCalled == true){
		flashTrigger ();
		flashIsCalled = false;
		}
	}
	
	public virtual void flashTrigger(){
		Color change = renderer.material.color;
        change.a = 1;
        renderer.material.color = change;
	}
	
	public void Main () {}
}
