/*
 * Runs a one-time sequence on its material: fade in, hand off to Awesome and ScreenShake through
 * their static fields, then fade out and destroy the object. Control passes back and forth between
 * Update's alphaLerp state (1 fades in, 2 fades out, 0 is idle) and the LerpChangeDelay coroutine.
 * Along the way Awesome.lerpType is set to 1, then to 2.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class AwesomeFade : MonoBehaviour
{
	public Awesome awesome;
	
	public ScreenShake screenShake;
	
	public AudioClip endHit;
	
	private int alphaLerp;
	
	public virtual void Start()
	{
		transform.eulerAngles = new Vector3(0f, 0f, 2.5f);
		transform.position = new Vector3(-2.41f, 0.05f, -3.71f);
		
		Color newColor = renderer.material.color;
		newColor.a = 0;
		renderer.material.color = newColor;
		alphaLerp = 1;
	}
	
	public virtual void Update()
	{
		switch(alphaLerp)
		{
			
			case 1:
				
				Color newColor = renderer.material.color;
			
				// Alpha rises by 4 per second, so from 0 it reaches 1 in about 0.25 s.
				newColor.a = renderer.material.color.a + Time.deltaTime*4;
			
				renderer.material.color = newColor;
			
				if(renderer.material.color.a >= 1)
				{
					Awesome.lerpType = 1;
					StartCoroutine(LerpChangeDelay());
					alphaLerp = 0;
				}
			
			break;
			
			case 2:
				
				Color newColor2 = renderer.material.color;
				
				newColor2.a = renderer.material.color.a - Time.deltaTime*4;
				
				renderer.material.color = newColor2;
				
				if(renderer.material.color.a <= 0)
				{
					Awesome.lerpType = 2;
					Destroy(this.gameObject, 1f);
					// As in case 1, this branch fires once.
					alphaLerp = 0;
				}
				
			break;
		}
	
	}
	
	
	public virtual IEnumerator LerpChangeDelay()
	{
		
		audio.PlayOneShot(endHit);
		
		yield return new WaitForSeconds(0.25f);
		
		ScreenShake.shake = 0.5f;
		
		yield return new WaitForSeconds(1.75f);
		
		// The fade-out starts 2 s after the fade-in ended.
		alphaLerp = 2;
	}
	
	public virtual void Main()
	{
		awesome = (Awesome) gameObject.GetComponent(typeof(Awesome));
		screenShake = (ScreenShake) gameObject.GetComponent(typeof(ScreenShake));
	}
}
