/*
 * Polls Walls.mode every frame and sets the label to "Other" in mode 4, to empty text in modes 8
 * and 9, and to "Labels" in every other mode, including 0.
 */
using UnityEngine;

public class LabelsOtherText : MonoBehaviour
{
	public Walls walls;
	
	public TextMesh text;
	
	int mode;
	
	void Update ()
	{
		mode = Walls.mode;
		
		if (mode == 4)
			text.text = "Other";
		
		else if (mode == 8)
			text.text = "";

		else if (mode == 9)
			text.text = "";
		
		else
			text.text = "Labels";
	}
	
	void Main ()
	{
		walls = (Walls) gameObject.GetComponent(typeof(Walls));
	}
}
