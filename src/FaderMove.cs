/*
 * Holds its object below the view at y -20 and after three seconds eases it up to y 1. From four
 * seconds on it spawns a left and a right arrow prefab at its current position every 1.25 seconds.
 * MoveDelay times the start, and arrowsActive, cleared on each spawn and set again by ArrowDelay,
 * keeps the spawns spaced.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FaderMove : MonoBehaviour
{
    public GameObject leftArrow;
    public GameObject rightArrow;
    [NonSerialized]
    public static bool gameOn;
    private Vector4 firstPos;
    private Vector4 secondPos;
    private bool moveDelay;
    private bool arrowsActive;

    public virtual void Start()
    {
        // These Vector4 values have w 0, which is dropped when they become the Vector3 position.
        this.firstPos = new Vector4(0, - 20, 2);
        this.secondPos = new Vector4(0, 1, 2);
        this.transform.position = this.firstPos;
        FaderMove.gameOn = false;
        this.moveDelay = true;
        this.arrowsActive = false;
        this.StartCoroutine(this.MoveDelay());
    }

    public virtual IEnumerator MoveDelay()
    {
        yield return new WaitForSeconds(3);
        this.moveDelay = false;
        yield return new WaitForSeconds(1);
        this.arrowsActive = true;
    }

    public virtual void Update()
    {
        if (!this.moveDelay)
        {
            // Each frame covers deltaTime * 6 of the remaining gap, so the rise slows as it nears
            // y 1.
            this.transform.position = Vector4.Lerp(this.transform.position, this.secondPos, UnityEngine.Time.deltaTime * 6);
            if (this.transform.position == (Vector3)this.secondPos)
                this.moveDelay = false;
        }

        if (this.arrowsActive)
        {
            // Both arrows start at the fader's current position, so they follow it while it is
            // still rising.
            UnityEngine.Object.Instantiate(this.leftArrow, this.transform.position, Quaternion.identity);
            UnityEngine.Object.Instantiate(this.rightArrow, this.transform.position, Quaternion.identity);
            this.arrowsActive = false;
            this.StartCoroutine(this.ArrowDelay());
        }
    }

    public virtual IEnumerator ArrowDelay()
    {
        yield return new WaitForSeconds(1.25f);
        this.arrowsActive = true;
    }
}
