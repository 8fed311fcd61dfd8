/*
 * Starts dark grey and eases each frame toward dark grey, light grey or blue when the static
 * colorLerpType is 1, 2 or 3. Any other value, including the default 0, leaves the colour as is.
 */
using System;
using UnityEngine;

[Serializable]
public class SpectrumBlockSpace : MonoBehaviour
{
    [NonSerialized]
    public static int colorLerpType;
    public Color darkGrey;
    public Color lightGrey;
    public Color blue;
    public float speed;

    public virtual void Start()
    {
        this.renderer.material.color = this.darkGrey;
    }

    public virtual void Update()
    {
        if (SpectrumBlockSpace.colorLerpType == 1)
        {
            // At 60 frames per second, deltaTime * 4 moves about 6.7% of the remaining difference
            // per frame, so a change mostly settles within a second.
            this.renderer.material.color = Color.Lerp(this.renderer.material.color, this.darkGrey, UnityEngine.Time.deltaTime * 4);
        }
        else if (SpectrumBlockSpace.colorLerpType == 2)
        {
            this.renderer.material.color = Color.Lerp(this.renderer.material.color, this.lightGrey, UnityEngine.Time.deltaTime * 4);
        }
        else if (SpectrumBlockSpace.colorLerpType == 3)
        {
            this.renderer.material.color = Color.Lerp(this.renderer.material.color, this.blue, UnityEngine.Time.deltaTime * 4);
        }
    }
}
