using System;
using UnityEngine;
using Random = UnityEngine.Random;
[Serializable]
public class HitBoxIndicator : MonoBehaviour
{
	public virtual void Start () 
	{
	    Color color = renderer.material.color;
	    color.a = 1;
	    renderer.material.color = color;
	}
	
    public virtual void Update ()
    {
        // Alpha rises from 0 to 1 in half a second and back; this replaces Start's alpha 1 from
        // the first frame.
        float alpha = Mathf.PingPong(Time.time*2, 1);
        Color color = renderer.material.color;
        color.a = alpha;
        renderer.material.color = color;
    }
}
