using System;
using UnityEngine;

[Serializable]
public class FlashingButton : MonoBehaviour
{
    [NonSerialized]
    public static int alphaType;

    new public virtual void Start()
    {
        FlashingButton.alphaType = 1;
    }

    new public virtual void Update()
    {
        int type = FlashingButton.alphaType;
        if (type == 1)
        {
            // PingPong over time * 2 runs the alpha from 0 to 1 and back once per second. It is
            // tied to global time, so all buttons pulse in phase.
            float pulse = UnityEngine.Mathf.PingPong(UnityEngine.Time.time * 2, 1);
            Color color = this.GetComponent<SpriteRenderer>().color;
            color.a = pulse;
            this.GetComponent<SpriteRenderer>().color = color;
        }
        else if (type == 2)
        {
            Color color = this.GetComponent<SpriteRenderer>().color;
            color.a = 1;
            this.GetComponent<SpriteRenderer>().color = color;
        }
    }
}
