/*
 * Each frame, colours a text mesh from the static material code and sets its material alpha from
 * the static alpha value.
 */
using UnityEngine;

[System.Serializable]
public class MissText : MonoBehaviour {

	// Public
	
	public static int material;
	public static float alpha;
	public Color red;
	public Color orange;
	
	// Methods

	public virtual void  Update (){
		// Code 1 gives red and codes 2 or 3 give orange; any other value keeps the current colour.
		switch (material){
		case 1:
			((TextMesh)GetComponent(typeof(TextMesh))).color = red;
			break;
		
		case 2:
			((TextMesh)GetComponent(typeof(TextMesh))).color = orange;
			break;
		
		case 3:
			((TextMesh)GetComponent(typeof(TextMesh))).color = orange;
			break;
		}
		
		Color color = renderer.material.color;
		color.a = alpha;
		renderer.material.color = color;
	}
	
	// Required by UnityScript to preserve our "class" javascript behavior
	public virtual void Main() {}
}
