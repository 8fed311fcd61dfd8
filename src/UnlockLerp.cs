/*
 * Slides this object from firstPos to secondPos with a 2.5-degree tilt, holds it there for three
 * seconds, then eases it back and destroys it two seconds later. lerpType picks the target in
 * Update, and any other value leaves the object still.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;
[Serializable]
public class UnlockLerp : MonoBehaviour
{
	
	private int lerpType;
	private Vector3 firstPos;
	private Vector3 secondPos;

	public UnlockLerp ()
	{
		firstPos = new Vector3(13.36f, 3.7f, -3f);
		secondPos = new Vector3(7f, 3.5f, -3f);
	}
	
	public virtual void Start () 
	{
		transform.position = firstPos;
		lerpType = 1;
		transform.eulerAngles = new Vector3(0, 0, 2.5f);
		StartCoroutine(LerpSequence());
	}
	
	public virtual IEnumerator LerpSequence ()
	{
		lerpType = 1;
		yield return new WaitForSeconds(3);
		lerpType = 2;
		// Destruction is scheduled rather than immediate, so the return slide plays during those
		// two seconds.
		Destroy(gameObject, 2);
	}
	
	public virtual void Update () 
	{
		switch(lerpType)
		{
			case 1:
				transform.position = Vector3.Lerp(transform.position, secondPos, Time.deltaTime*10);
				break;
			case 2:
				transform.position = Vector3.Lerp(transform.position, firstPos, Time.deltaTime*10);
				break;
		}
	}
}
