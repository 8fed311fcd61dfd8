/*
 * Shows a "survived +N" label from GameEventHandler.tempScore, placed at firstPos with a 2.5
 * degree tilt and full alpha, then sliding toward secondPos at 6 units per second. After 0.5 s,
 * AlphaDelay turns on a fade of 3 alpha per second. The object destroys itself once alpha reaches
 * 0, about 0.33 s later.
 */
using UnityEngine;
using System.Collections;

public class TempScoreText : MonoBehaviour {

	public GameEventHandler gameEventHandler;
	public TextMesh tempScoreText;
	public Color white;
	public Color black;
	public Color orange;
	Vector4 firstPos;
	Vector4 secondPos;
	bool alphaOn;
	int material;
	
	public virtual void Start () {
		firstPos = new Vector4 (-7.6f, -3.16f, 0f);
		secondPos = new Vector4 (-6.5f, -3.14f, 0f);
		this.transform.position = firstPos;
		this.transform.eulerAngles = new Vector3 (0, 0, 2.5f);
		this.renderer.material.color = new Color( 
		                       renderer.material.color.r , 
		                       renderer.material.color.g,
		                       renderer.material.color.b, 
		                       1);
		// tempScore is only read here; unlike nearTempScore, it is not reset.
		tempScoreText.text = "survived +" + GameEventHandler.tempScore;
		alphaOn = false;
		material = GameEventHandler.globalMaterialNumber;
		StartCoroutine (AlphaDelay());
	}
	
	public virtual void Update () {
		if (!GameEventHandler.scoreTextActive){
			tempScoreText.text = "";
		}

		// The 1.1-unit slide takes about 0.18 s, so the label has stopped before the fade begins.
		this.transform.position = Vector4.MoveTowards (this.transform.position, secondPos, Time.deltaTime * 6);
		// Material numbers 1, 2 and 3 pick white, black and orange; any other value leaves the
		// color unchanged.
		switch (material) {
			case 1:
			((TextMesh)this.GetComponent(typeof (TextMesh))).color = white;
			break;
			
			case 2:
			((TextMesh)this.GetComponent(typeof (TextMesh))).color = black;
			break;
			
			case 3:
			((TextMesh)this.GetComponent(typeof (TextMesh))).color = orange;
			break;
			
			}

		if (alphaOn == true) {
		this.renderer.material.color = new Color( 
		                       this.renderer.material.color.r , 
		                       this.renderer.material.color.g,
		                       this.renderer.material.color.b, 
		                       this.renderer.material.color.a - (Time.deltaTime*3));
			// Testing for a <= 0 catches the frame where the subtraction goes below zero.
			if (this.renderer.material.color.a <= 0){
				Destroy(this.gameObject);
			}
		}


	}
	public virtual IEnumerator AlphaDelay () {
		yield return new WaitForSeconds (0.5f);
		alphaOn = true;
	}

	public virtual void Main () {
		gameEventHandler = (GameEventHandler)this.gameObject.GetComponent(typeof(GameEventHandler));
	}
}
