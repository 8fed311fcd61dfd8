/*
 * Starts the material at lightGrey and, while the shared colorLerpType is 1, 2 or 3, eases it
 * toward darkGrey, lightGrey or blue; 0 leaves the color as it is. Each frame closes deltaTime*4
 * of the remaining gap.
 */
using UnityEngine;

public class SpectrumBlockStart : MonoBehaviour {

	public  static int colorLerpType;
	public Color darkGrey;
	public Color lightGrey;
	public Color blue;
	public float speed;

	public virtual void Start () {
		colorLerpType = 0;
		renderer.material.color = lightGrey;
	}
	

	public virtual void Update () {
		switch (colorLerpType) {
		case 1:
			renderer.material.color = Color.Lerp( renderer.material.color, darkGrey, Time.deltaTime * 4);
			break;
		case 2:
			renderer.material.color = Color.Lerp( renderer.material.color, lightGrey, Time.deltaTime * 4);
			break;
		case 3:
			renderer.material.color = Color.Lerp( renderer.material.color, blue, Time.deltaTime * 4);
			break;
		}
	}
}
