/*
 * Sets this renderer's material alpha to one half, once, at Start.
 */
using UnityEngine;


public class GOTranslucent : MonoBehaviour
{
	void Start ()
	{
		Color color = renderer.material.color;
		color.a = .5f;
		renderer.material.color = color;
	}
}
