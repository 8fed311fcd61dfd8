/*
 * Flies the title in from the left in three legs and destroys it two seconds after it starts. Each
 * leg runs only while its flag is set and hands over to the next one on arrival. The legs are an
 * eased slide to secondPos, a slow 2 units per second drift to thirdPos, then a fast 60 units per
 * second run to fourthPos. The static alphaOff flag makes it transparent once.
 */
using System;
using UnityEngine;

[Serializable]
public class GameTitle : MonoBehaviour
{
    [NonSerialized]
    public static bool alphaOff;
    private float timer;
    private Vector4 firstPos;
    private Vector4 secondPos;
    private Vector4 thirdPos;
    private Vector4 fourthPos;
    private bool lerpMove;
    private bool normalMove1;
    private bool normalMove2;

    public virtual void Start()
    {
        this.firstPos = new Vector4(- 27, 3, - 1.5f);
        this.secondPos = new Vector4(- 10, 3.7f, - 1.5f);
        this.thirdPos = new Vector4(- 7.4f, 3.85f, - 1.5f);
        this.fourthPos = new Vector4(10.2f, 4.65f, - 1.5f);
        this.transform.position = this.firstPos;
        GameTitle.alphaOff = false;
        Color color = this.renderer.material.color;
        color.a = 1f;
        this.renderer.material.color = color;
        this.lerpMove = true;
    }

    public virtual void Update()
    {
        // Destroy takes effect after the current frame's updates, so the rest of this Update still
        // runs.
        this.timer += UnityEngine.Time.deltaTime;
        if (this.timer >= 2)
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }

        if (this.lerpMove)
        {
            this.transform.position = (Vector3)Vector4.Lerp(this.transform.position, this.secondPos, UnityEngine.Time.deltaTime * 10);
            // Unity treats Vector3 values as equal within a tiny distance, which lets the eased
            // Lerp, which only ever approaches its target, finish this leg.
            if (this.transform.position == (Vector3)this.secondPos)
            {
                this.lerpMove = false;
                this.normalMove1 = true;
            }
        }

        if (this.normalMove1)
        {
            this.transform.position = (Vector3)Vector4.MoveTowards(this.transform.position, this.thirdPos, UnityEngine.Time.deltaTime * 2);
            if (this.transform.position == (Vector3)this.thirdPos)
            {
                this.normalMove1 = false;
                this.normalMove2 = true;
            }
        }

        if (this.normalMove2)
        {
            this.transform.position = (Vector3)Vector4.MoveTowards(this.transform.position, this.fourthPos, UnityEngine.Time.deltaTime * 60);
            if (this.transform.position == (Vector3)this.fourthPos)
                this.normalMove2 = false;
        }

        // Clearing the shared flag here means it takes effect once per setting.
        if (GameTitle.alphaOff)
        {
            Color color = this.renderer.material.color;
            color.a = 0;
            this.renderer.material.color = color;
            GameTitle.alphaOff = false;
        }
    }
}
