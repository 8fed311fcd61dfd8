using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class FadeOutGetTime : MonoBehaviour
{
    [NonSerialized]
    public static bool checkMode;
    public TextMesh text;
    private int controlSwitch;
    private float time;

    new public virtual void Start()
    {
        FadeOutGetTime.checkMode = true;
    }

    new public virtual void Update()
    {
        // One-shot refresh: Start queues it, and setting checkMode again elsewhere repeats it.
        if (FadeOutGetTime.checkMode)
        {
            this.CheckMode();
            FadeOutGetTime.checkMode = false;
        }
    }

    /// <summary>
    /// A missing key reads as 0. A ControlType other than 1 or 2 keeps the previous time, which
    /// starts at 0. Output looks like "34.5 bars".
    /// </summary>
    new public virtual void CheckMode()
    {
        this.controlSwitch = PlayerPrefs.GetInt("ControlType");
        int controlType = this.controlSwitch;
        if (controlType == 1)
        {
            this.time = PlayerPrefs.GetFloat("HighTime");
        }
        else if (controlType == 2)
        {
            this.time = PlayerPrefs.GetFloat("TouchHighTime");
        }

        this.text.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, this.time), " bars");
    }
}
