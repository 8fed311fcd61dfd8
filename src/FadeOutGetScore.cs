using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class FadeOutGetScore : MonoBehaviour
{
    [NonSerialized]
    public static bool checkMode;
    public TextMesh text;
    private int controlSwitch;
    private int score;

    new public virtual void Start()
    {
        FadeOutGetScore.checkMode = true;
    }

    new public virtual void Update()
    {
        // One-shot refresh: Start queues it, and setting checkMode again elsewhere repeats it.
        if (FadeOutGetScore.checkMode)
        {
            this.CheckMode();
            FadeOutGetScore.checkMode = false;
        }
    }

    /// <summary>
    /// A missing key reads as 0. A ControlType other than 1 or 2 keeps the previous score, which
    /// starts at 0. Output looks like "120 pts".
    /// </summary>
    new public virtual void CheckMode()
    {
        this.controlSwitch = PlayerPrefs.GetInt("ControlType");
        int controlType = this.controlSwitch;
        if (controlType == 1)
        {
            this.score = PlayerPrefs.GetInt("HighScore");
        }
        else if (controlType == 2)
        {
            this.score = PlayerPrefs.GetInt("TouchHighScore");
        }

        this.text.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, this.score), " pts");
    }
}
