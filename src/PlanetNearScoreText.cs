/*
 * Blanks the assigned TextMesh on every frame that PlanetEventHandler.scoreTextActive is false,
 * and writes no text of its own.
 */
using UnityEngine;

[System.Serializable]
public class PlanetNearScoreText : MonoBehaviour {
	public PlanetEventHandler planetEventHandler;
	private int material;
	public TextMesh text;
	public Color orange;

	public virtual void Update() {
		if (!PlanetEventHandler.scoreTextActive) {
			text.text = string.Empty;
		}
	}
	
	public virtual void Main() {
		this.planetEventHandler = ((PlanetEventHandler)(this.gameObject.GetComponent(typeof(PlanetEventHandler))));
	}
}
