/*
 * Pulses this object's material alpha from 0 to 1 and back once per second, keeping its color
 * channels.
 */
using UnityEngine;

public class FlashingText : MonoBehaviour {
	
	
	public virtual void Update () {
		this.renderer.material.color = new Color( 
		                       this.renderer.material.color.r , 
		                       this.renderer.material.color.g,
		                       this.renderer.material.color.b, 
		                       Mathf.PingPong(Time.time * 2f , 1));
	}
}
