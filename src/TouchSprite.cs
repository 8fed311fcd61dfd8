using UnityEngine;

[System.Serializable]
public class TouchSprite : MonoBehaviour {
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
			// This is the mirror of TiltSprite. ControlType is read every frame, and any value
			// other than 1 or 2 leaves the alpha unchanged.
			switch(control){ //If this sprite is ticked off, give it full opacity, else the other setting is chosen and give it 50%
			
			case 1: //If the alternative control mode is chosen lower the opacity from 1 to 0.5
			{
				Color color = GetComponent<SpriteRenderer>().color;
				color.a = 0.5f;
				GetComponent<SpriteRenderer>().color = color;
			}
				break;
						
			case 2: //If this sprites control mode is chosen show it fully
			{
				Color color = GetComponent<SpriteRenderer>().color;
				color.a = 1;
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
