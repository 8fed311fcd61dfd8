/*
 * Turns the audio being heard into visuals every frame. It samples a 1024-bin spectrum from the
 * listener's channel 0 and sums two bins for each of five bands. It then scales the fader, the
 * planets, the timer, the side edges and ten bars from those sums. Each scale is a fixed base plus
 * the band times a gain, so in silence every object returns to its base size. edgesUnlocked and
 * spectrumUnlocked are reset in Start and not read in this class.
 */
using UnityEngine;

[System.Serializable]
public class SpectrumAnalyzer : MonoBehaviour{
	
	static public  bool  edgesUnlocked;
	
	static public  bool  spectrumUnlocked;
	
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
	
	public GameObject midPlanet1;
	
	public GameObject midPlanet2;
	
	public GameObject bigPlanet;
	
	public GameObject timer;
	
	private  float [] spectrum;
	
	private  float  low;
	
	private  float  lowMid;
	
	private  float  mid;
	
	private  float  midHigh;
	
	private  float  high;
	
	public virtual void  Start (){
		edgesUnlocked = false;
		spectrumUnlocked = false;
	}
	
	public virtual void  Update (){
		// GetSpectrumData needs a power of two between 64 and 8192 for the sample count, which
		// 1024 satisfies; it returns a fresh array each call.
		spectrum = AudioListener.GetSpectrumData(1024, 0, FFTWindow.Hamming);
		// Each band adds a bin to the bin at half its index, for example 6 and 3. Each bin spans
		// half the output sample rate over 1024, about 23.4 Hz at 48 kHz, so bins 3 and 6 sit near
		// 70 and 140 Hz.
		low = spectrum[6] + spectrum[3];
		lowMid = spectrum[18] + spectrum[9];
		mid = spectrum[30] + spectrum[15];
		midHigh = spectrum[42] + spectrum[21];
		high = spectrum[52] + spectrum[26];
		var  faderScale  =  fader.transform.localScale;
		// With low at 0.2, the fader's x scale becomes 2.6.
		faderScale.x = 2 + low * 3;
		fader.transform.localScale = faderScale;
		var  faderPos  =  fader.transform.position;
		// The localScale.x terms cancel, so y works out to low itself; low 0.2 puts the fader at y
		// 0.2.
		faderPos.y = (fader.transform.localScale.x + (low * 2) - fader.transform.localScale.x)/2;
		fader.transform.position = faderPos;
		// Planet scales stay uniform on all axes: mid at 0.1 gives the mid planets 3.3, and low at
		// 0.2 gives the big planet 7.4.
		midPlanet1.transform.localScale = new Vector3(3 + mid * 3, 3 + mid * 3, 3 + mid * 3);
		midPlanet2.transform.localScale = new Vector3(3 + mid * 3, 3 + mid * 3, 3 + mid * 3);
		bigPlanet.transform.localScale = new Vector3(7 + low * 2, 7 + low * 2, 7 + low * 2);
		timer.transform.localScale = new Vector3(1.25f + low / 2, 1.25f + low / 2, 1.25f + low / 2);
		var  leftScale  =  left.transform.localScale;
		leftScale.x = 2.75f + low * 3;
		left.transform.localScale = leftScale;
		var  rightScale  =  right.transform.localScale;
		rightScale.x = 2.75f + low * 3;
		right.transform.localScale = rightScale;
		var  low1Scale  =  low1.transform.localScale;
		// The bars stretch only along y, with gains of 18 for low, low-mid and mid-high, 32 for
		// mid and 24 for high; mid at 0.1 makes the mid bars 5.2 tall.
		low1Scale.y = 2 + low * 18;
		low1.transform.localScale = low1Scale;
		var  low2Scale  =  low2.transform.localScale;
		low2Scale.y = 2 + low * 18;
		low2.transform.localScale = low2Scale;
		var  lowMid1Scale  =  lowMid1.transform.localScale;
		lowMid1Scale.y = 2 + lowMid * 18;
		lowMid1.transform.localScale = lowMid1Scale;
		var  lowMid2Scale  =  lowMid2.transform.localScale;
		lowMid2Scale.y = 2 + lowMid * 18;
		lowMid2.transform.localScale = lowMid2Scale;
		var  mid1Scale  =  mid1.transform.localScale;
		mid1Scale.y = 2 + mid * 32;
		mid1.transform.localScale = mid1Scale;
		var  mid2Scale  =  mid2.transform.localScale;
		mid2Scale.y = 2 + mid * 32;
		mid2.transform.localScale = mid2Scale;
		var  midHigh1Scale  =  midHigh1.transform.localScale;
		midHigh1Scale.y = 2 + midHigh * 18;
		midHigh1.transform.localScale = midHigh1Scale;
		var  midHigh2Scale  =  midHigh2.transform.localScale;
		midHigh2Scale.y = 2 + midHigh * 18;
		midHigh2.transform.localScale = midHigh2Scale;
		var  high1Scale  =  high1.transform.localScale;
		high1Scale.y = 2 + high * 24;
		high1.transform.localScale = high1Scale;
		var  high2Scale  =  high2.transform.localScale;
		high2Scale.y = 2 + high * 24;
		high2.transform.localScale = high2Scale;
	}
}
