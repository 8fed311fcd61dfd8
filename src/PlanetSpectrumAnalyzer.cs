/*
 * Drives a music visualiser: each frame it samples 1024 spectrum bins from the AudioListener's
 * channel 0 with a Hamming window and sums two bins into each of five bands. Each bar pair
 * stretches in y by 2 plus its band times a gain: 18, 18, 32, 18 and 24 from low to high. The low
 * band also widens the fader, left and right objects and grows the timer uniformly.
 */
using UnityEngine;

[System.Serializable]
public class PlanetSpectrumAnalyzer : MonoBehaviour {
	public GameObject fader;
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
	public GameObject timer;
	[System.NonSerialized]
	public static bool edgesUnlocked;
	[System.NonSerialized]
	public static bool spectrumUnlocked;
	private float[] spectrum;
	private float low;
	private float lowMid;
	private float mid;
	private float midHigh;
	private float high;

	// Use this for initialization
	public virtual void Start() {
		edgesUnlocked = false;
		spectrumUnlocked = false;
	}
	
	public virtual void Update() {
		spectrum = AudioListener.GetSpectrumData(1024, 0, FFTWindow.Hamming);
		// Each band adds a bin and the bin at half its index. At a 48 kHz output rate each bin
		// spans about 23.4 Hz, so bin 6 sits near 140 Hz.
		low = spectrum[6] + spectrum[3];
		lowMid = spectrum[18] + spectrum[9];
		mid = spectrum[30] + spectrum[15];
		midHigh = spectrum[42] + spectrum[21];
		high = spectrum[52] + spectrum[26];
		Vector3 temp = fader.transform.localScale;
		// For example, a low value of 0.2 gives an x scale of 2.6.
		temp.x = 2 + (low * 3);
		fader.transform.localScale = temp;
		Vector3 temp2 = fader.transform.position;
		// The two localScale.x terms cancel, so y equals low; a low value of 0.1 gives y 0.1.
		temp2.y = (fader.transform.localScale.x + (low * 2) - fader.transform.localScale.x) / 2;
		fader.transform.position = temp2;
		// For example, a low value of 0.5 scales the timer to 1.5 on every axis.
		timer.transform.localScale = new Vector3(1.25f + (low / 2), 1.25f + (low / 2), 1.25f + (low / 2));
		Vector3 temp3 = left.transform.localScale;
		temp3.x = 2.75f + (low * 3);
		left.transform.localScale = temp3;
		Vector3 temp4 = right.transform.localScale;
		temp4.x = 2.75f + (low * 3);
		right.transform.localScale = temp4;
		Vector3 temp5 = low1.transform.localScale;
		temp5.y = 2 + (low * 18);
		low1.transform.localScale = temp5;
		Vector3 temp6 = low2.transform.localScale;
		temp6.y = 2 + (low * 18);
		low2.transform.localScale = temp6;
		Vector3 temp7 = lowMid1.transform.localScale;
		temp7.y = 2 + (lowMid * 18);
		lowMid1.transform.localScale = temp7;
		Vector3 temp8 = lowMid2.transform.localScale;
		temp8.y = 2 + (lowMid * 18);
		lowMid2.transform.localScale = temp8;
		Vector3 temp9 = mid1.transform.localScale;
		temp9.y = 2 + (mid * 32);
		mid1.transform.localScale = temp9;
		Vector3 temp10 = mid2.transform.localScale;
		temp10.y = 2 + (mid * 32);
		mid2.transform.localScale = temp10;
		Vector3 temp11 = midHigh1.transform.localScale;
		temp11.y = 2 + (midHigh * 18);
		midHigh1.transform.localScale = temp11;
		Vector3 temp12 = midHigh2.transform.localScale;
		temp12.y = 2 + (midHigh * 18);
		midHigh2.transform.localScale = temp12;
		Vector3 temp13 = high1.transform.localScale;
		temp13.y = 2 + (high * 24);
		high1.transform.localScale = temp13;
		Vector3 temp14 = high2.transform.localScale;
		temp14.y = 2 + (high * 24);
		high2.transform.localScale = temp14;
	}
	
	public virtual void Main() {
	}
}
