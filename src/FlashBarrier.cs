/*
 * Spawns a barrier flash at full alpha with its material picked once from the global number, fades
 * it at 2 alpha per second and destroys the object after one second.
 */
using UnityEngine;

[System.Serializable]
public class FlashBarrier : MonoBehaviour
{
	public GameEventHandler gameEventHandler;
	
	public Material material1;
	
	public Material material2;
	
	float height;
	
	int materialNumber;
	
	public virtual void Start ()
	{
		height = 2;
		materialNumber = GameEventHandler.globalMaterialNumber;
		MaterialType ();
		Flash ();
	
	}
	
	public virtual void MaterialType ()
	{
		switch (materialNumber) {
			
		case 1:
			renderer.material = material1;
			break;
			
		case 2:
			renderer.material = material2;
			break;
		
		case 3:
			// Number 3 reuses material2; any other value keeps the current material.
			renderer.material = material2;
			break;
		}
	}
	
	public virtual void Update ()
	{
		var color = renderer.material.color;
		color.a = color.a - Time.deltaTime * 2;
		renderer.material.color = color;
		
		// Height grows 0.3 per frame, not per second, from 2, so the scale runs 2, 2.3 up to 5.9
		// over 14 frames and then stays.
		if (height < 6) {
			transform.localScale = new Vector3 (0.25f, height, 0.5f);
			height = height + 0.3f;
		}
		
	}
	
	public virtual void Flash ()
	{
		var color = renderer.material.color;
		color.a = 1;
		renderer.material.color = color;
		Destroy (gameObject, 1);
	}
	
	public virtual void Main ()
	{
		gameEventHandler = (GameEventHandler)gameObject.GetComponent ("GameEventHandler");
	}
}
