/*
 * Drives a bar-graph visualiser from the audio the listener outputs. Each frame it samples the
 * spectrum and sums two bins per band into five levels. It then writes each level into the x or y
 * scale of the assigned objects as a base size plus the level times a gain. The left and right
 * pieces react only after the static playFieldUnlocked flag is set.
 */
using UnityEngine;

public class SpectrumVid : MonoBehaviour
{

    public static bool playFieldUnlocked;
    public GameObject fader, left, right, low1, low2, lowMid1, lowMid2, mid1, mid2, midHigh1, midHigh2, high1, high2;
    private float[] spectrum;
    private float low, lowMid, mid, midHigh, high;

    // Use this for initialization
    void Start()
    {
        playFieldUnlocked = false;
    }
	
    // Update is called once per frame
    void Update()
    {
        // The sample count must be a power of two from 64 to 8192, and index 0 is the first output
        // channel.
        spectrum = AudioListener.GetSpectrumData(1024, 0, FFTWindow.Hamming);

        // Each band adds one bin to the bin at twice its index, for example 3 and 6, or 9 and 18,
        // with indices rising from low to high.
        low = spectrum[6] + spectrum[3];
        lowMid = spectrum[18] + spectrum[9];
        mid = spectrum[30] + spectrum[15];
        midHigh = spectrum[42] + spectrum[21];
        high = spectrum[52] + spectrum[26];
		
        if (playFieldUnlocked == true)
        {
            float leftPos = 2.75f + (low * 3);
            Vector3 leftScale = left.transform.localScale;
            leftScale.x = leftPos; 
            left.transform.localScale = leftScale;

            Vector3 rightScale = right.transform.localScale;
            rightScale.x = 2.75f + (low * 3); 
            right.transform.localScale = rightScale;
        }

        Vector3 faderScale = fader.transform.localScale;
        faderScale.x = 2f + (low * 3); 
        fader.transform.localScale = faderScale;

        Vector3 low1Scale = low1.transform.localScale;
        // A low level of 0.1 gives a y scale of 2 + 0.1 * 18 = 3.8. Silence leaves every bar at
        // its base of 2.
        low1Scale.y = 2f + (low * 18); 
        low1.transform.localScale = low1Scale;
        Vector3 low2Scale = low2.transform.localScale;
        low2Scale.y = 2f + (low * 18); 
        low2.transform.localScale = low2Scale;
        
        Vector3 lowMid1Scale = lowMid1.transform.localScale;
        lowMid1Scale.y = 2f + (lowMid * 18); 
        lowMid1.transform.localScale = lowMid1Scale;
        Vector3 lowMid2Scale = lowMid2.transform.localScale;
        lowMid2Scale.y = 2f + (lowMid * 18); 
        lowMid2.transform.localScale = lowMid2Scale;
        
        Vector3 mid1Scale = mid1.transform.localScale;
        mid1Scale.y = 2f + (mid * 32); 
        mid1.transform.localScale = mid1Scale;
        Vector3 mid2Scale = mid2.transform.localScale;
        mid2Scale.y = 2f + (mid * 32); 
        mid2.transform.localScale = mid2Scale;

        Vector3 midHigh1Scale = midHigh1.transform.localScale;
        midHigh1Scale.y = 2f + (midHigh * 18); 
        midHigh1.transform.localScale = midHigh1Scale;
        Vector3 midHigh2Scale = midHigh2.transform.localScale;
        midHigh2Scale.y = 2f + (midHigh * 18); 
        midHigh2.transform.localScale = midHigh2Scale;
        
        Vector3 high1Scale = high1.transform.localScale;
        high1Scale.y = 2f + (high * 24); 
        high1.transform.localScale = high1Scale;
        Vector3 high2Scale = high2.transform.localScale;
        high2Scale.y = 2f + (high * 24); 
        high2.transform.localScale = high2Scale;
    }
}
