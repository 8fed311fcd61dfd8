/*
 * Animates scene objects to the audio each frame. Update samples the spectrum heard by the
 * AudioListener, sums pairs of bins into five bands and sets scales from them. The planets grow
 * uniformly from a base size, while each pair of bars keeps its x and z scale and only its height
 * follows one band.
 */
using UnityEngine;

[System.Serializable]
public class Equaliser : MonoBehaviour
{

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


	private float[] spectrum;

	private float low;
	private float lowMid;
	private float mid;
	private float midHigh;
	private float high;


	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// get the spectrum data from the audio source in the scene.
		spectrum = AudioListener.GetSpectrumData(1024, 0, FFTWindow.Hamming);

		// sorry about the magic numbers
		low = spectrum[6] + spectrum[3];
		// Each band adds a bin to the bin at half its index; for example, 18 and 9.
		lowMid = spectrum[18] + spectrum[9];
		mid = spectrum[30] + spectrum[15];
		midHigh = spectrum[42] + spectrum[21];
		high = spectrum[52] + spectrum[26];


		// Both mid planets grow from a base of 3 by three times mid; for example, mid 0.1 gives
		// 3.3 on every axis.
		midPlanet1.transform.localScale = new Vector3(3+mid*3, 3+mid*3, 3+mid*3);
		midPlanet2.transform.localScale = new Vector3(3+mid*3, 3+mid*3, 3+mid*3);

		// The big planet grows from a base of 7 by twice low; for example, low 0.2 gives 7.4.
		bigPlanet.transform.localScale = new Vector3(7+low*2, 7+low*2, 7+low*2);




		// Height is 2 plus the band times a gain. The gains are 18, 18, 32, 18 and 24 from low to
		// high, so low 0.05 gives 2.9.
		low1.transform.localScale = new Vector3(low1.transform.localScale.x, 2 + low * 18, low1.transform.localScale.z);
		low2.transform.localScale = new Vector3(low2.transform.localScale.x, 2 + low * 18, low2.transform.localScale.z);

		lowMid1.transform.localScale = new Vector3(lowMid1.transform.localScale.x, 2 + lowMid * 18, lowMid1.transform.localScale.z);
		lowMid2.transform.localScale = new Vector3(lowMid2.transform.localScale.x, 2 + lowMid * 18, lowMid2.transform.localScale.z);

		mid1.transform.localScale = new Vector3(mid1.transform.localScale.x, 2 + mid*32, mid1.transform.localScale.z);
		mid2.transform.localScale = new Vector3(mid2.transform.localScale.x, 2 + mid*32, mid2.transform.localScale.z);

		midHigh1.transform.localScale = new Vector3(midHigh1.transform.localScale.x, 2 + midHigh*18, midHigh1.transform.localScale.z);
		midHigh2.transform.localScale = new Vector3(midHigh2.transform.localScale.x, 2 + midHigh*18, midHigh2.transform.localScale.z);

		high1.transform.localScale = new Vector3(high1.transform.localScale.x, 2 + high*24, high1.transform.localScale.z);
		high2.transform.localScale = new Vector3(high2.transform.localScale.x, 2 + high*24, high2.transform.localScale.z);

	}
}
