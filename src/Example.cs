/*
 * Shows its material fully opaque at start, then makes it fully transparent once whenever the
 * static alphaOff flag is set.
 */
using System;
using UnityEngine;

[Serializable]
public class Example : MonoBehaviour
{
    [NonSerialized]
    public static bool alphaOff;

    public virtual void Start()
    {
        Color color = this.renderer.material.color;
        color.a = 1f;
        this.renderer.material.color = color;
    }

    public virtual void Update()
    {
        if (Example.alphaOff)
        {
            Color color = this.renderer.material.color;
            color.a = 0;
            this.renderer.material.color = color;
            // Clearing the shared flag means only the first instance to update after it is set
            // turns transparent.
            Example.alphaOff = false;
        }
    }
}
