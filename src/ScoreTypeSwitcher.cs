/*
 * Refreshes seven score and hint-text displays at once by raising each one's static checkMode
 * flag. Start raises scoreSwitchTrigger, and the next Update consumes it, so every display rereads
 * its data one frame after this component starts. Because the trigger is a public static, other
 * code can raise it again to repeat the refresh on a later frame.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTypeSwitcher : MonoBehaviour {
	[System.NonSerialized]
	public static bool scoreSwitchTrigger;
	public SpaceBars spaceBars;
	public PlanetScore planetScore;
	public FadeOutGetTime fadeOutGetTime;
	public FadeOutGetScore fadeOutGetScore;
	public TiltTouchTextSpace tiltTouchTextSpace;
	public TiltTouchTextFadeOut tiltTouchTextFadeOut;
	public TiltTouchTextPlanet tiltTouchTextPlanet;
	public virtual void Start() {
		scoreSwitchTrigger = true;
	}
	public virtual void Update() {
		if (scoreSwitchTrigger) {
			// The trigger is cleared right after the call, so each raise causes one refresh, not
			// one per frame.
			AllSwitchMode();
			scoreSwitchTrigger=false;
		}
	}
	/// <summary>
	/// Each target clears its own checkMode after acting on it, as SpaceBars does, so setting these
	/// flags requests one reread per display.
	/// </summary>
	public virtual void AllSwitchMode() {
		SpaceBars.checkMode=true;
		PlanetScore.checkMode=true;
		FadeOutGetTime.checkMode=true;
		FadeOutGetScore.checkMode=true;
		TiltTouchTextSpace.checkMode=true;
		TiltTouchTextFadeOut.checkMode=true;
		TiltTouchTextPlanet.checkMode=true;
	}
	/// <summary>
	/// Looks up each display on this same game object; AllSwitchMode reaches the displays through
	/// static fields and does not read these references.
	/// </summary>
	public virtual void Main() {
		spaceBars = (SpaceBars)gameObject.GetComponent(typeof(SpaceBars));
		planetScore = (PlanetScore)gameObject.GetComponent(typeof(PlanetScore));
		fadeOutGetTime = (FadeOutGetTime)gameObject.GetComponent(typeof(FadeOutGetTime));
		fadeOutGetScore = (FadeOutGetScore)gameObject.GetComponent(typeof(FadeOutGetScore));
		tiltTouchTextSpace = (TiltTouchTextSpace)gameObject.GetComponent(typeof(TiltTouchTextSpace));
		tiltTouchTextFadeOut = (TiltTouchTextFadeOut)gameObject.GetComponent(typeof(TiltTouchTextFadeOut));
		tiltTouchTextPlanet = (TiltTouchTextPlanet)gameObject.GetComponent(typeof(TiltTouchTextPlanet));
	}
}
