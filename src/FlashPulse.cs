/*
 * Pulses the renderer's alpha: a coroutine resets it to 0.7 every half second, and Update raises
 * it between resets.
 */
using System;
using UnityEngine;

[Serializable]
public class FlashPulse : MonoBehaviour {
	public FlashPulse() {
	}

	public virtual void Start() {
		StartCoroutine(Flash());
	}

	public virtual void Update() {
		var color = renderer.material.color;
		// At 0.5 per second over each 0.5 s interval, alpha climbs from 0.7 to about 0.95 before
		// the next reset.
		color.a += Time.deltaTime * (0.5f);
		renderer.material.color = color;
	}

	public virtual System.Collections.IEnumerator Flash() {
		while (true) {
			opacityHalf();
			yield return new WaitForSeconds((0.5f));
		}
	}

	public virtual void opacityHalf() {
		var newColor = renderer.material.color;
		newColor.a = 0.7f;
		renderer.material.color = newColor;
	}

	public virtual void Main()
	{
	}
}
