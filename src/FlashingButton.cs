/*
 * Drives the sprite's alpha from the static alphaType: type 1 makes it blink, type 2 holds it
 * fully opaque, and other values leave it as is.
 */
using System;
using UnityEngine;

[Serializable]
public class FlashingButton : MonoBehaviour
{
    [NonSerialized]
    public static int alphaType;

    public virtual void Start()
    {
        FlashingButton.alphaType = 1;
    }

    public virtual void Update()
    {
        if (FlashingButton.alphaType == 1)
        {
            Color color = this.GetComponent<SpriteRenderer>().color;
            // PingPong of time * 2 over length 1 rises from 0 to 1 in half a second and falls back
            // in the next half, a one-second cycle.
            color.a = UnityEngine.Mathf.PingPong(UnityEngine.Time.time * 2, 1);
            this.GetComponent<SpriteRenderer>().color = color;
        }
        else if (FlashingButton.alphaType == 2)
        {
            Color color = this.GetComponent<SpriteRenderer>().color;
            color.a = 1;
            this.GetComponent<SpriteRenderer>().color = color;
        }
    }
}
