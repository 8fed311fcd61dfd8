/*
 * Turns the audio currently heard into a title-screen visualiser. Each frame it reads 1024
 * spectrum bins from the AudioListener on channel 0 with a Hamming window and sums two bins per
 * band to get five levels. From these levels it scales the fader, left and right objects on x and
 * ten bar objects on y, with each pair of bars sharing one band. Every scale is a base of 2, or
 * 2.75 for left and right, plus the band level times a gain.
 */
using UnityEngine;

[System.Serializable]
public class StartSpectrumAnalyzer : MonoBehaviour{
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
	private float[] spectrum;
	private float low;
	private float lowMid;
	private float mid;
	private float midHigh;
	private float high;
	public virtual void Update() {
		spectrum = AudioListener.GetSpectrumData(1024, 0, FFTWindow.Hamming);
		// Only bins 3 to 52 are read; each band adds a bin to the one at half its index, so low is
		// bins 6 and 3 and high is bins 52 and 26.
		low = spectrum[6]+spectrum[3];
		lowMid = spectrum[18]+spectrum[9];
		mid = spectrum[30]+spectrum[15];
		midHigh = spectrum[42]+spectrum[21];
		high = spectrum[52]+spectrum[26];
		Vector3 fade_scale = fader.transform.localScale;
		// Only x is replaced, keeping the other axes as set in the scene; with low at 0.1, x
		// becomes 2.3.
		fade_scale.x = 2+low*3; 
		fader.transform.localScale = fade_scale;
		
		Vector3 fade_scale2 = left.transform.localScale;
		fade_scale2.x = 2.75f+low*3; 
		left.transform.localScale = fade_scale2;
		
		Vector3 fade_scale3 = right.transform.localScale;
		fade_scale3.x = 2.75f+low*3; 
		right.transform.localScale = fade_scale3;

		Vector3 fade_scale4 = low1.transform.localScale;
		// The gains differ by band (18, 18, 32, 18, 24), so at a level of 0.1 a mid bar reaches
		// 5.2 while a low bar reaches 3.8.
		fade_scale4.y = 2+low*18; 
		low1.transform.localScale = fade_scale4;
		float low_scale5 = 2+low*18; 

		Vector3 fade_scale5 = low2.transform.localScale;
		fade_scale5.y = low_scale5; 
		low2.transform.localScale = fade_scale5;

		Vector3 fade_scale6 = lowMid1.transform.localScale;
		fade_scale6.y = 2+lowMid*18; 
		lowMid1.transform.localScale = fade_scale6;

		Vector3 fade_scale7 = lowMid2.transform.localScale;
		fade_scale7.y = 2+lowMid*18; 
		lowMid2.transform.localScale = fade_scale7;

		Vector3 fade_scale8 = mid1.transform.localScale;
		fade_scale8.y = 2+mid*32; 
		mid1.transform.localScale = fade_scale8;

		Vector3 fade_scale9 = mid2.transform.localScale;
		fade_scale9.y = 2+mid*32; 
		mid2.transform.localScale = fade_scale9;

		Vector3 fade_scale10 = midHigh1.transform.localScale;
		fade_scale10.y = 2+midHigh*18; 
		midHigh1.transform.localScale = fade_scale10;

		Vector3 fade_scale11 = midHigh2.transform.localScale;
		fade_scale11.y = 2+midHigh*18; 
		midHigh2.transform.localScale = fade_scale11;

		Vector3 fade_scale12 = high1.transform.localScale;
		fade_scale12.y = 2+high*24; 
		high1.transform.localScale = fade_scale12;

		Vector3 fade_scale13 = high2.transform.localScale;
		fade_scale13.y = 2+high*24; 
		high2.transform.localScale = fade_scale13;
	}
}
