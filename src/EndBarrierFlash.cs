/*
 * Grows a flash while fading it: each second its width gains 5, its height gains 60 and its alpha
 * drops 2, so an opaque flash is clear after half a second.
 */
using UnityEngine;

[System.Serializable]
public class EndBarrierFlash : MonoBehaviour
{
	bool scaleUp;
	
	public virtual void Start ()
	{
		scaleUp = true;
			var position = transform.position;
			position.z = -0.1f;
			transform.position = position;
	
		
	}
	
	public virtual void Update ()
	{
		if (scaleUp)
			transform.localScale += (Vector3)new Vector2 (Time.deltaTime * 5, Time.deltaTime * 60);
		
		renderer.material.color = renderer.material.color - new Color (0, 0, 0, Time.deltaTime * 2);
	}
	
	public virtual void Main ()
	{
	}
}
