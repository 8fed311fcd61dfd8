/*
 * Starts a flash invisible, raises it to full alpha whenever the static flashIsCalled flag is set,
 * and fades it at 1.5 alpha per second, clear in about two-thirds of a second. It also follows the
 * global material number, 1 or 2.
 */
using UnityEngine;

[System.Serializable]
public class Flash9 : MonoBehaviour
{
	public GameEventHandler gameEventHandler;
	
	public Material material1;
	
	public Material material2;
	
	public int materialNumber;
	
	[System.NonSerialized]
	public static bool flashIsCalled;
	
	public virtual void Start ()
	{
		var color = renderer.material.color;
		color.a = 0;
		renderer.material.color = color;
	}
	
	public virtual void Update ()
	{
		// Each swap gives the renderer a new copy of the material, so it swaps only on a change.
		bool swap = materialNumber != GameEventHandler.globalMaterialNumber;
		materialNumber = GameEventHandler.globalMaterialNumber;
		// The colour is read before any swap and written after, so a new material keeps the
		// current tint and alpha.
		var color = renderer.material.color;
		
		if (swap)
		switch (materialNumber) {
			
		case 1:
			renderer.material = material1;
			break;
			
		case 2:
			renderer.material = material2;
			break;
		
		}
		
		color.a = color.a - Time.deltaTime * 1.5f;
		renderer.material.color = color;
		
		if (flashIsCalled == true) {
			flashTrigger ();
			// The flag is static, so the first instance to see it clears it.
			flashIsCalled = false;
		}
	}
	
	public virtual void flashTrigger ()
	{
		var color = renderer.material.color;
		color.a = 1;
		renderer.material.color = color;
	}
	
	public virtual void Main ()
	{
		gameEventHandler = (GameEventHandler)gameObject.GetComponent ("GameEventHandler");
	}
}
