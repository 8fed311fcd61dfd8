/*
 * Shows the stored high score for the current control type as text such as "120 pts". Start sets
 * the static checkMode so this happens on the first frame, and setting checkMode again refreshes
 * it.
 */
using System;
using UnityEngine;

[Serializable]
public class FadeOutGetScore : MonoBehaviour
{
    [NonSerialized]
    public static bool checkMode;
    public TextMesh text;
    private int controlSwitch;
    private int score;

    public virtual void Start()
    {
        FadeOutGetScore.checkMode = true;
    }

    public virtual void Update()
    {
        if (FadeOutGetScore.checkMode)
        {
            this.CheckMode();
            FadeOutGetScore.checkMode = false;
        }
    }

    public virtual void CheckMode()
    {
        this.controlSwitch = PlayerPrefs.GetInt("ControlType");
        // For a control type other than 1 or 2 the previous score, 0 before any read, is shown.
        if (this.controlSwitch == 1)
        {
            this.score = PlayerPrefs.GetInt("HighScore");
        }
        else if (this.controlSwitch == 2)
        {
            this.score = PlayerPrefs.GetInt("TouchHighScore");
        }

        this.text.text = string.Empty + this.score + " pts";
    }
}
