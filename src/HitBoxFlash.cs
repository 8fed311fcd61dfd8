/*
 * Plays a short flash effect. It starts fully opaque, then each frame loses 3 alpha per second and
 * grows 25 units per second in y, and it destroys itself once alpha reaches 0, about a third of a
 * second in.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
[Serializable]
public class HitBoxFlash : MonoBehaviour
{
	public virtual void Start () 
	{
	    Color color = renderer.material.color;
	    color.a = 1;
	    renderer.material.color = color;
	}
	
    public virtual void Update ()
    {
        Color color = renderer.material.color;
        color.a -= Time.deltaTime*3;
        renderer.material.color = color;
        Vector3 scale = transform.localScale;
        scale.y += Time.deltaTime*25;
        transform.localScale = scale;

        if (renderer.material.color.a <= 0)
        {
           Destroy(gameObject);
        }
    }
}
