/*
 * Acts as a clickable button that drives the shared static Walls.mode. A click while the mode is
 * 5, 6, 7 or 8 sets it to 1, 2, 3 or 4, plays the donk clip and ignores further clicks for a
 * quarter second. Separately, the static buttonActive flag slides the button between its hidden
 * and shown positions.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DownButton : MonoBehaviour
{
    public Walls walls;
    [NonSerialized]
    public static bool buttonActive;
    public AudioClip donk;
    private bool pressActive;
    private Vector3 firstPos;
    private Vector3 secondPos;
    private int mode;

    public virtual void Start()
    {
        DownButton.buttonActive = false;
        this.firstPos = new Vector3(0.2f, - 9.5f, 0);
        this.secondPos = new Vector3(0, - 3.8f, 0);
        this.pressActive = true;
    }

    /// <summary>
    /// OnMouseDown tests the copy of Walls.mode taken here, not Walls.mode itself. Each Lerp step
    /// covers deltaTime * 10 of the remaining gap, so the button eases in and slows as it nears its
    /// target.
    /// </summary>
    public virtual void Update()
    {
        this.mode = Walls.mode;
        if (DownButton.buttonActive)
        {
            this.transform.position = Vector3.Lerp(this.transform.position, this.secondPos, UnityEngine.Time.deltaTime * 10);
        }

        if (!DownButton.buttonActive)
        {
            this.transform.position = Vector3.Lerp(this.transform.position, this.firstPos, UnityEngine.Time.deltaTime * 10);
        }
    }

    /// <summary>
    /// Modes other than 5 to 8 do nothing and leave clicks enabled.
    /// </summary>
    public virtual void OnMouseDown()
    {
        if (this.pressActive)
        {
            if (this.mode == 5)
            {
                Walls.mode = 1;
                this.pressActive = false;
                this.audio.PlayOneShot(this.donk);
                this.StartCoroutine(this.ActiveDelay());
            }
            else if (this.mode == 6)
            {
                Walls.mode = 2;
                this.pressActive = false;
                this.audio.PlayOneShot(this.donk);
                this.StartCoroutine(this.ActiveDelay());
            }
            else if (this.mode == 7)
            {
                Walls.mode = 3;
                this.pressActive = false;
                this.audio.PlayOneShot(this.donk);
                this.StartCoroutine(this.ActiveDelay());
            }
            else if (this.mode == 8)
            {
                Walls.mode = 4;
                this.pressActive = false;
                this.audio.PlayOneShot(this.donk);
                this.StartCoroutine(this.ActiveDelay());
            }
        }
    }

    /// <summary>
    /// Until this wait ends, pressActive stays false and OnMouseDown ignores clicks.
    /// </summary>
    public virtual IEnumerator ActiveDelay()
    {
        yield return new WaitForSeconds(0.25f);
        this.pressActive = true;
    }

    /// <summary>
    /// Looks up Walls on this same GameObject; if it has none, walls is null.
    /// </summary>
    public virtual void Main()
    {
        this.walls = (Walls)this.gameObject.GetComponent(typeof(Walls));
    }
}
