/*
 * When a collider tagged "Fader" enters this trigger, the script adds one to the shared
 * TutorialEventHandler2.hitNumber, spawns hitBoxFlash at this spot and then destroys this hit box.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
[Serializable]
public class HitBoxCollider : MonoBehaviour
{
	
	public TutorialEventHandler2 tutorialEventHandler2;
	public GameObject hitBoxFlash;
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Fader")
		{
			TutorialEventHandler2.hitNumber++;
			Instantiate(hitBoxFlash, transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
	}
	
	public virtual void Main ()
	{
		tutorialEventHandler2 = (TutorialEventHandler2)gameObject.GetComponent(typeof(TutorialEventHandler2));
	}
}
