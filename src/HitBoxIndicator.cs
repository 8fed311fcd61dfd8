/*
 * Makes this object's material blink. Start sets full opacity, then Update drives alpha from
 * Time.time with PingPong, rising from 0 to 1 and back once each second.
 */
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
        Color color = renderer.material.color;
        color.a = Mathf.PingPong(Time.time*2, 1);
        renderer.material.color = color;
    }
}
