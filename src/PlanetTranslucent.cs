/*
 * Sets its material's alpha to 0.1 on Start. Once another script raises the static alphaOff, it
 * sets the alpha to 0 on every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class PlanetTranslucent : MonoBehaviour
{
    [NonSerialized]
    public static bool alphaOff;

    public virtual void Start()
    {
        Color color = this.renderer.material.color;
        color.a = 0.1f;
        this.renderer.material.color = color;
        // Start clears the shared flag.
        PlanetTranslucent.alphaOff = false;
    }

    public virtual void Update()
    {
        if (PlanetTranslucent.alphaOff)
        {
            Color color = this.renderer.material.color;
            color.a = 0;
            this.renderer.material.color = color;
        }
    }
}
