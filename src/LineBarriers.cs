/*
 * Shows or hides this object's material by forcing its alpha to 1 or 0 every frame.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
[Serializable]
public class LineBarriers : MonoBehaviour
{
	
	/// <summary>
	/// Because the flag is static, one value drives every LineBarriers at once. Start clears it,
	/// and Update reapplies it each frame, so a change shows on the next frame.
	/// </summary>
	[NonSerialized]
	public static bool alphaOn;
	
	public virtual void Start () 
	{
		alphaOn = false;
	}
	
	public virtual void Update () 
	{
	    if (alphaOn == true) {
	        SetAlpha(1);
	    }
	    else {
	        if (alphaOn == false) {
	            SetAlpha(0);
	        }
	    }
	}
	
	private void SetAlpha (float alpha)
	{
	    Color color = renderer.material.color;
	    color.a = alpha;
	    renderer.material.color = color;
	}
}
