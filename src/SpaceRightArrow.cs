/*
 * Controls a spawned arrow. It shifts 0.75 right, drifts right at 1.5 units per second, fades in
 * quickly, starts fading out at 3.75 seconds and is destroyed at 5 seconds. The fade field selects
 * the phase: 1 raises alpha toward 0.5, 2 lowers it toward 0, and FadeOutDelay switches from one
 * to the other.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SpaceRightArrow : MonoBehaviour
{
    [NonSerialized]
    public static bool alphaOff;
    [NonSerialized]
    public static float maxAlpha;
    public Color lightGrey;
    public float alpha;
    public int fade;

    public virtual void Start()
    {
        // Each spawn resets these shared statics, so a new arrow also clears an alphaOff set for
        // earlier ones.
        SpaceRightArrow.maxAlpha = 0;
        SpaceRightArrow.alphaOff = false;
        this.fade = 1;
        this.alpha = 0;
        Color color = this.GetComponent<SpriteRenderer>().color;
        color.a = this.alpha;
        this.GetComponent<SpriteRenderer>().color = color;
        this.GetComponent<SpriteRenderer>().color = this.lightGrey;
        Vector3 position = this.transform.position;
        position.x = this.transform.position.x + 0.75f;
        this.transform.position = position;
        this.StartCoroutine(this.FadeOutDelay());
        UnityEngine.Object.Destroy(this.gameObject, 5);
    }

    public virtual void Update()
    {
        Vector3 position = this.transform.position;
        position.x = this.transform.position.x + UnityEngine.Time.deltaTime * 1.5f;
        this.transform.position = position;
        if (this.fade == 1)
        {
            if (this.alpha < 0.5f)
            {
                // At 6 per second alpha passes 0.5 in about 0.08 seconds, and it can overshoot
                // slightly because the check comes before the step.
                this.alpha += UnityEngine.Time.deltaTime * 6;
                Color color = this.GetComponent<SpriteRenderer>().color;
                color.a = this.alpha;
                this.GetComponent<SpriteRenderer>().color = color;
            }
        }

        if (this.fade == 2)
        {
            if (this.alpha > 0)
            {
                // From 0.5 this takes about 0.17 seconds, and alpha can end slightly below zero.
                this.alpha -= UnityEngine.Time.deltaTime * 3;
                Color color = this.GetComponent<SpriteRenderer>().color;
                color.a = this.alpha;
                this.GetComponent<SpriteRenderer>().color = color;
            }
        }

        // While the flag stays set, alpha is forced to 0 every frame; nothing in this class clears
        // it.
        if (SpaceRightArrow.alphaOff)
        {
            Color color = this.GetComponent<SpriteRenderer>().color;
            color.a = 0;
            this.GetComponent<SpriteRenderer>().color = color;
        }
    }

    public virtual IEnumerator FadeOutDelay()
    {
        yield return new WaitForSeconds(3.75f);
        this.fade = 2;
    }
}
