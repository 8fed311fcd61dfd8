/*
 * A flash that starts invisible. The first time a collider tagged "Fader" enters its trigger, it
 * turns fully opaque, raises static hit and starts stretching its y scale. hitOpen makes this
 * happen only once per instance.
 */
using UnityEngine;

public class LeftFlash : MonoBehaviour
{
	public static bool hit;
	
	public bool hitOpen;
	public bool scale;
	
	public float height;
	
	void Start ()
	{
		hitOpen = true;
		
		hit = false;
		var renderColor = renderer.material.color;
		renderColor.a = 0;
		renderer.material.color = renderColor;
		
		height = 2;
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Fader" && hitOpen)
		{
			var renderColor = renderer.material.color;
			renderColor.a = 1;
			renderer.material.color = renderColor;
			
			scale = true;
			hit = true;
			hitOpen = false;
		}
	}
	
	void Update ()
	{
		var renderColor = renderer.material.color;
		// Alpha drops 1.5 per second every frame, so a flash set to 1 is gone after about two
		// thirds of a second.
		renderColor.a -= Time.deltaTime * 1.5f;
		renderer.material.color = renderColor;
		
		// Height starts at 2 and grows 0.3 per frame; scale is applied only while height is under
		// 6, so growth stops after about 14 frames.
		if (scale && height < 6)
		{
			transform.localScale = new Vector3(1.5f, height, 0.5f);
			height += 0.3f;
		}
	}
}
