using UnityEngine;

[System.Serializable]
public class TiltSprite : MonoBehaviour {
	public static bool selectable;
	public int control;

	public virtual void Start () {
		// selectable is static and shared, so it is reset here to stop a value from an earlier
		// scene destroying the sprite.
		selectable = true;
	}
	
	public virtual void Update () {
		control = PlayerPrefs.GetInt("ControlType");
		
		if(selectable){
			// ControlType is read every frame, so the alpha follows as soon as a button changes
			// it. Any value other than 1 or 2 leaves the alpha as it was.
			switch(control){ //If this sprite is ticked off, give it full opacity, else the other setting is chosen and give it 50%
			case 1: //If this sprites control mode is chosen lower the transparency from 0.5 to 1
			{
				Color color = GetComponent<SpriteRenderer>().color;
				color.a = 1;
				GetComponent<SpriteRenderer>().color = color;
			}
				break;
			case 2: //if the alternative control mode is selected, show the sprite as highlighted so the player can see the other option is chosen
			{
				Color color = GetComponent<SpriteRenderer>().color;
				color.a = .5f;
				GetComponent<SpriteRenderer>().color = color;
			}
				break;
			}
		} else {
			Destroy(gameObject);//During the initial animation while other items fade, this sprite has the Selectable flag turned off
		}									//so that it displays the transparency for tilt controll sprite which animates in first
	}

	public virtual void Main () {
	}
}
