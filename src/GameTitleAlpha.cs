using UnityEngine;

public class GameTitleAlpha : MonoBehaviour
{
	public static bool alphaOff;
	
	// Use this for initialization
	void Start ()
	{
		var renderColor = renderer.material.color;
		renderColor.a = 1;
		renderer.material.color = renderColor;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The flag is cleared right after use, so each request sets alpha to zero only once and
		// the title stays visible until another script raises alphaOff again.
		if (alphaOff)
		{
			var renderColor = renderer.material.color;
			renderColor.a = 0;
			renderer.material.color = renderColor;
			alphaOff = false;
		}
	}
}
