/*
 * Pops a "near-miss +N" label from GameEventHandler.nearTempScore, then zeroes that shared score
 * so the next near-miss counts from 0. The label snaps to x -2.5 at its own height, then eases
 * down toward y -2.53 while fading. It destroys itself half a second after the fall begins. Its
 * color comes from globalMaterialNumber, which is read once in Start and also copied into
 * ScoreColor.colorSwitch.
 */
using UnityEngine;

public class TempNearScoreText : MonoBehaviour {

	public GameEventHandler gameEventHandler;
	public ScoreColor scoreColor;
	public TextMesh text;
	public Color red;
	public Color black;
	public Color orange;
	int lerpMove;
	Vector3 firstPos;
	Vector3 secondPos;
    bool destroyTemp;
    bool alphaOn;
	int material;
	
	public virtual void Start () {
		firstPos = new Vector3 (-2.5f, this.transform.position.y, this.transform.position.z);
		secondPos = new Vector3 (-2.5f, -2.53f, this.transform.position.z);
		text.text = "near-miss +" + GameEventHandler.nearTempScore;
		GameEventHandler.nearTempScore = 0;
		lerpMove = 1;
        destroyTemp = true;
		material = GameEventHandler.globalMaterialNumber;
		ScoreColor.colorSwitch = material;

	}
	
	public virtual void Update () {
		// The text is blanked once the flag is false, and nothing here restores it.
		if (!GameEventHandler.scoreTextActive){
			text.text = "";
		}
		switch (lerpMove) {
		case 1:
			// firstPos keeps the starting y and z, so this 50 units-per-second move only changes
			// x.
			this.transform.position = Vector3.MoveTowards(this.transform.position , firstPos , Time.deltaTime * 50);
			if (this.transform.position == firstPos ) {
				lerpMove = 2;
			}
			break;
			
		case 2:
			this.transform.position = Vector3.Lerp(this.transform.position , secondPos , Time.deltaTime * 20);
			// Alpha drops by 3 per second, so a full alpha of 1 reaches 0 in about a third of a
			// second, within the 0.5 s destroy delay.
			this.renderer.material.color = new Color( 
		                       renderer.material.color.r , 
		                       renderer.material.color.g,
		                       renderer.material.color.b, 
		                       renderer.material.color.a - (Time.deltaTime*3));

            // destroyTemp makes the 2.5 degree tilt and the delayed Destroy happen only once, on
            // the first frame of case 2.
            if (destroyTemp)
            {
                
                this.transform.eulerAngles = new Vector3(0, 0, 2.5f);
                DestroyTemp();
                destroyTemp = false;
            }
			break;
			
		}
		
		// Material numbers 1, 2 and 3 pick red, black and orange; any other value keeps the
		// TextMesh's current color.
		switch (material) {
			case 1:
			((TextMesh)this.GetComponent(typeof (TextMesh))).color = red;
			break;
			
			case 2:
			((TextMesh)this.GetComponent(typeof (TextMesh))).color = black;
			break;
			
			case 3:
			((TextMesh)this.GetComponent(typeof (TextMesh))).color = orange;
			break;
			
			}
	}
    public virtual void DestroyTemp()
    {
        Destroy(this.gameObject, 0.5f);
    }

	/// <summary>
	/// Looks up the handler and color components on this same GameObject.
	/// </summary>
	public virtual void Main () {
		gameEventHandler = (GameEventHandler)this.gameObject.GetComponent(typeof(GameEventHandler));
		scoreColor = (ScoreColor)this.gameObject.GetComponent(typeof(ScoreColor));
	}
}
