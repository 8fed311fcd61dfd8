/*
 * Starts above the view at y 20. The static lerpType moves it: 1 eases it down to y 3, 2 eases it
 * back up to y 20, and 0, set in Start, leaves it in place.
 */
using System;
using UnityEngine;

[Serializable]
public class SpaceTimeAndScore : MonoBehaviour
{
    [NonSerialized]
    public static int lerpType;
    [NonSerialized]
    public static bool alphaOff;
    private Vector3 firstPos;
    private Vector3 secondPos;

    public virtual void Start()
    {
        SpaceTimeAndScore.alphaOff = false;
        this.firstPos = new Vector3(0, 20, this.transform.position.z);
        this.secondPos = new Vector3(0, 3, this.transform.position.z);
        this.transform.position = this.firstPos;
        SpaceTimeAndScore.lerpType = 0;
    }

    public virtual void Update()
    {
        if (SpaceTimeAndScore.alphaOff)
        {
            SpaceTimeAndScore.alphaOff = false;
        }

        if (SpaceTimeAndScore.lerpType == 1)
        {
            // Each frame covers deltaTime * 10 of the gap, about a sixth of it at 60 frames per
            // second.
            this.transform.position = Vector3.Lerp(this.transform.position, this.secondPos, UnityEngine.Time.deltaTime * 10);
        }
        else if (SpaceTimeAndScore.lerpType == 2)
        {
            this.transform.position = Vector3.Lerp(this.transform.position, this.firstPos, UnityEngine.Time.deltaTime * 10);
        }
    }
}
