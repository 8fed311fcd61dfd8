/*
 * Drives a spectrum-analyzer display from what the audio listener hears. Each frame Update samples
 * the spectrum and folds it into five band levels. It turns those levels into widths for a fader
 * and two side pieces, and into heights for five pairs of bars whose two members always match.
 */
using UnityEngine;

[System.Serializable]
public class TutorialSpectrumAnalyzer : MonoBehaviour
{
	// This script will populate our Custom_SpectrumAnalyzer prefab.
	public GameObject tutorialFader;
	public GameObject left;
	public GameObject right;
	public GameObject low1;
	public GameObject low2;
	public GameObject lowMid1;
	public GameObject lowMid2;
	public GameObject mid1;
	public GameObject mid2;
	public GameObject midHigh1;
	public GameObject midHigh2;
	public GameObject high1;
	public GameObject high2;
	public GameObject tutorialText;
	private float[]   spectrum;
	private float low;
	private float lowMid;
	private float mid;
	private float midHigh;
	private float high;

	public void  Update ()
	{
		// Samples 1024 bins of channel 0 through a Hamming window; only bins 3 to 52 are read
		// below.
		spectrum = AudioListener.GetSpectrumData (1024, 0, FFTWindow.Hamming);
		// Each band adds two bins, one at twice the other's index.
		low = spectrum[6] + spectrum[3];
		lowMid = spectrum[18] + spectrum[9];
		mid = spectrum[30] + spectrum[15];
		midHigh = spectrum[42] + spectrum[21];
		high = spectrum[52] + spectrum[26];
	
		//Sets all objects scale values to be correct.
		float scalerAF = 2 + (low *3);
		float scalerLR = 2.75f + (low *3);
		float scaler1 = 2 + (low *18);
		float scaler2 = 2 + (low *18);
		float scaler3 = 2 + (lowMid *18);
		float scaler4 = 2 + (lowMid *18);
		float scaler5 = 2 + (mid * 32);
		float scaler6 = 2 + (mid * 32);
		float scaler7 = 2 + (midHigh *18);
		float scaler8 = 2 + (midHigh *18);
		float scaler9 = 2 + (high * 24);
		float scaler10 = 2 + (high *24);
	
		// Sets object locations.
		Vector3 faderScale = tutorialFader.transform.localScale;
		faderScale.x = scalerAF;
		tutorialFader.transform.localScale = faderScale;
		Vector3 faderPosition = tutorialFader.transform.position;
		// The localScale.x terms cancel, so y becomes low: low = 0.1 gives (x + 0.2 - x) / 2 =
		// 0.1.
		faderPosition.y = (tutorialFader.transform.localScale.x + (low *2) - tutorialFader.transform.localScale.x) /2;
		tutorialFader.transform.position = faderPosition;
		Vector3 leftScale = left.transform.localScale;
		leftScale.x = scalerLR;
		left.transform.localScale = leftScale;
		Vector3 rightScale = right.transform.localScale;
		rightScale.x = scalerLR;
		right.transform.localScale = rightScale;
		// Bars grow only along y; x and z keep their inspector values.
		Vector3 low1Scale = low1.transform.localScale;
		low1Scale.y = scaler1;
		low1.transform.localScale = low1Scale;
		Vector3 low2Scale = low2.transform.localScale;
		low2Scale.y = scaler2;
		low2.transform.localScale = low2Scale;
		Vector3 lowMid1Scale = lowMid1.transform.localScale;
		lowMid1Scale.y = scaler3;
		lowMid1.transform.localScale = lowMid1Scale;
		Vector3 lowMid2Scale = lowMid2.transform.localScale;
		lowMid2Scale.y = scaler4;
		lowMid2.transform.localScale = lowMid2Scale;
		Vector3 mid1Scale = mid1.transform.localScale;
		mid1Scale.y = scaler5;
		mid1.transform.localScale = mid1Scale;
		Vector3 mid2Scale = mid2.transform.localScale;
		mid2Scale.y = scaler6;
		mid2.transform.localScale = mid2Scale;
		Vector3 midHigh1Scale = midHigh1.transform.localScale;
		midHigh1Scale.y = scaler7;
		midHigh1.transform.localScale = midHigh1Scale;
		Vector3 midHigh2Scale = midHigh2.transform.localScale;
		midHigh2Scale.y = scaler8;
		midHigh2.transform.localScale = midHigh2Scale;
		Vector3 high1Scale = high1.transform.localScale;
		high1Scale.y = scaler9;
		high1.transform.localScale = high1Scale;
		Vector3 high2Scale = high2.transform.localScale;
		high2Scale.y = scaler10;
		high2.transform.localScale = high2Scale;
	}
}
