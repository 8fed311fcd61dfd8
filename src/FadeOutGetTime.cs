/*
 * Shows the stored best time for the current control type as text such as "34.35 bars". Start sets
 * the static checkMode so this happens on the first frame, and setting checkMode again refreshes
 * it.
 */
using System;
using UnityEngine;

[Serializable]
public class FadeOutGetTime : MonoBehaviour
{
    [NonSerialized]
    public static bool checkMode;
    public TextMesh text;
    private int controlSwitch;
    private float time;

    public virtual void Start()
    {
        FadeOutGetTime.checkMode = true;
    }

    public virtual void Update()
    {
        if (FadeOutGetTime.checkMode)
        {
            this.CheckMode();
            FadeOutGetTime.checkMode = false;
        }
    }

    public virtual void CheckMode()
    {
        this.controlSwitch = PlayerPrefs.GetInt("ControlType");
        // For a control type other than 1 or 2 the previous time, 0 before any read, is shown.
        if (this.controlSwitch == 1)
        {
            this.time = PlayerPrefs.GetFloat("HighTime");
        }
        else if (this.controlSwitch == 2)
        {
            this.time = PlayerPrefs.GetFloat("TouchHighTime");
        }

        this.text.text = string.Empty + this.time + " bars";
    }
}
