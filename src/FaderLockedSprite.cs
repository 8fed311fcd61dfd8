/*
 * Makes this object's sprite blink and keeps it lined up horizontally with the tutorial fader
 * object. Each frame, the static faderLockedType decides whether the sprite pulses or stays fully
 * transparent, and the sprite's x is copied from tutorialFader.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
[Serializable]
public class FaderLockedSprite : MonoBehaviour
{
	
	public TutorialFader2 tutorialFader2;
	
	private float maxClamp;
	public GameObject tutorialFader;
    
    public virtual void Update () 
    {
    	if (TutorialFader2.faderLockedType > 0)
    	{
    		maxClamp = 1;
    	}
    	else
    	{
    		maxClamp = 0;
    	}
    	
        // PingPong over a length of 0 always returns 0, so the sprite is hidden while
        // faderLockedType is 0 or below. With a length of 1, alpha sweeps 0 to 1 to 0 once per
        // second; for example, at Time.time 0.25 the value is 0.5.
        float alpha = Mathf.PingPong(Time.time*2, maxClamp);
        SpriteRenderer spriteRenderer = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
        Color color = spriteRenderer.color;
        color.a = alpha;
        spriteRenderer.color = color;
        
        Vector3 position = transform.position;
        position.x = tutorialFader.transform.position.x;
        transform.position = position;
    }
    
    public virtual void Main ()
    {
    	tutorialFader2 = (TutorialFader2)gameObject.GetComponent(typeof(TutorialFader2));
    }
}
