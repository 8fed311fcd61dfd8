/*
 * Eases the material colour toward purple when the static colorType is 1, or toward blue when it
 * is 2, by a deltaTime fraction of the gap each frame. Start sets colorType to 0, which leaves the
 * colour alone.
 */
using UnityEngine;

[System.Serializable]
public class BackDrop : MonoBehaviour
{

public Color purple;
public Color blue;
public Color white;

[System.NonSerialized]
	public static int colorType;
	
	public virtual void Start()
	{
		colorType = 0;
	}
	
	public virtual void Update()
	{
		if(colorType == 1)
			renderer.material.color = Color.Lerp(renderer.material.color, purple, Time.deltaTime);
		
		if(colorType == 2)
			renderer.material.color = Color.Lerp(renderer.material.color, blue, Time.deltaTime);
		
	}
}
