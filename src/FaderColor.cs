/*
 * Sets its material colour every frame to white, black or blue when the static colorLerpNumber is
 * 1, 2 or 3, with Start choosing 1. The colour switches at once with no blending, and any other
 * number leaves the current colour.
 */
using System;
using UnityEngine;

[Serializable]
public class FaderColor : MonoBehaviour
{
    [NonSerialized]
    public static int colorLerpNumber;
    public Color black;
    public Color white;
    public Color blue;

    public virtual void Start()
    {
        FaderColor.colorLerpNumber = 1;
    }

    public virtual void Update()
    {
        if (FaderColor.colorLerpNumber == 1)
        {
            this.renderer.material.color = this.white;
        }
        else if (FaderColor.colorLerpNumber == 2)
        {
            this.renderer.material.color = this.black;
        }
        else if (FaderColor.colorLerpNumber == 3)
        {
            this.renderer.material.color = this.blue;
        }
    }
}
