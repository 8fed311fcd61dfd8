using UnityEngine;

/// <summary>
/// Digit display. number, colorLerpType and alphaIsTriggered are static, so every BarUnits instance
/// shows the same digit and flashes and fades together.
/// </summary>
[System.Serializable]
public class BarUnits : MonoBehaviour {
	
	public static int number;
	public Color grey;
	public static int colorLerpType;
	public Color lightBlue;
	public static bool alphaIsTriggered;
	public Sprite sprite0;
	public Sprite sprite1;
	public Sprite sprite2;
	public Sprite sprite3;
	public Sprite sprite4;
	public Sprite sprite5;
	public Sprite sprite6;
	public Sprite sprite7;
	public Sprite sprite8;
	public Sprite sprite9;
	private float fade;
	void  Start (){
		// Each instance's Start resets the shared flags, so whichever instance starts last sets
		// them for all.
		alphaIsTriggered=false;
		//the fading in variable
		fade=1;
		colorLerpType=0;
		//gets the sprite renderer and resets the sprite to grey since the game will start out like that
		((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).color = (grey);
	}
	/// <summary>
	/// fade starts at 1 and loses deltaTime each frame while triggered. Alpha therefore falls from
	/// 1 to 0.5 in about half a second, about 30 frames at 60 fps.
	/// </summary>
	void  Update (){
		//switches the sprite renderer sprite source to change the digit number...
		// A number outside 0 to 9 leaves the previous sprite in place.
		if (number == 0) {
			((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).sprite = (sprite0);
		} else if (number == 1) {
			((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).sprite = (sprite1);
		} else if (number == 2) {
			((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).sprite = (sprite2);
		} else if (number == 3) {
			((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).sprite = (sprite3);
		} else if (number == 4) {
			((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).sprite = (sprite4);
		} else if (number == 5) {
			((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).sprite = (sprite5);
		} else if (number == 6) {
			((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).sprite = (sprite6);
		} else if (number == 7) {
			((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).sprite = (sprite7);
		} else if (number == 8) {
			((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).sprite = (sprite8);
		} else if (number == 9) {
			((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).sprite = (sprite9);
		}
		//when bar is called to update, boolean is triggered where the red sprite then fades in before fading back out
		if(alphaIsTriggered==true){
			//0.5f seems like a good fade in time
			fade-=Time.deltaTime;
			//all UPDATE climbs is because we update the alpha continuously between 1-0.5
			((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).color = new Color(((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).color.r,((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).color.g,((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).color.b, fade );
			//just when its about done fading it then happily turns completely off, keeping the colour remaining
			if(fade<=0.5f){
				((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).color = new Color(((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).color.r,((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).color.g,((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).color.b, 0.5f );
				//ready to fade again on the next trigger
				fade=1;
				// The flag is shared, so the first instance to reach 0.5 ends the flash on every
				// display.
				alphaIsTriggered=false;
			}
		}
		//every bar fades back from red to grey after changing digits...
		// t is deltaTime*10, so at 60 fps each frame closes about a sixth of the gap to the target
		// colour, alpha included. That overrides the flash alpha written above in the same frame.
		// Color.Lerp clamps t, so below 10 fps it snaps straight to the target. Type 0 leaves the
		// colour alone.
		if (colorLerpType == 1) {
			((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).color = (Color.Lerp(((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).color ,grey, Time.deltaTime*10 ));
			//in this case its done when the timmer runs out in the mayor clock
		} else if (colorLerpType == 2) {
			((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).color = (Color.Lerp(((	SpriteRenderer )GetComponent( typeof(SpriteRenderer) )).color ,lightBlue, Time.deltaTime*10 ));
		}
	}
	
	void  Main (){
	
	}
}
