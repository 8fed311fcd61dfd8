/*
 * Sets the label from static textMode every frame: 1 prompts, 2 praises, 3 blanks it, 4 shows
 * "Control". Other values keep the last text.
 */
using UnityEngine;

public class PickStyle : MonoBehaviour
{
	public static int textMode;
	public TextMesh text;
	
	void Start ()
	{
		textMode = 1;
	}
	
	void Update ()
	{
		switch (textMode)
		{
		case 1:
			text.text = "Pick your style!";
			break;
		
		case 2:
			text.text = "Awesome!";
			break;
		
		case 3:
			text.text = "";
			break;
		
		case 4:
			text.text = "Control";
			break;
		}
	}
}
