/*
 * Sets this object's x scale each frame from the static scaleType: 1 gives 16, 2 gives 12.4, and 0
 * leaves the scale as it is.
 */
using System;
using UnityEngine;

[Serializable]
public class Floor : MonoBehaviour {
	[NonSerialized]
	public static int scaleType;

	public Floor() {
	}

	public virtual void Start() {
		var pos = transform.localScale;
		pos.x = 16;
		transform.localScale = pos;
		// The field is static, so every Floor's Start resets the value that all instances read.
		scaleType = 0;
	}

	public virtual void Update() {
		switch (scaleType) {
		case 0:
			break;
		case 1:
		{
			var pos = transform.localScale;
			pos.x = 16;
			transform.localScale = pos;
			break;
		}
		case 2:
		{
			var pos = transform.localScale;
			pos.x = 12.4f;
			transform.localScale = pos;
			break;
		}
		}
	}

	public virtual void Main()
	{
	}
}
