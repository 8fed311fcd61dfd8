using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlanetLeftArrow : MonoBehaviour
{
    #region ALPHA OPTIONS
    // so if no alpha is set, defaults to the same thing anyway
    [System.NonSerialized]
    public static bool alphaOff;
    [System.NonSerialized]
    public static float maxAlpha;
    #endregion
    #region COLORS
    // color for arrows appearing
    public Color lightGrey;
    #endregion
    // alpha starts at normal
    public float alpha;
    // fade in and out options
    public int fade;
    public void Start (){
        // Both fields are static, so every new arrow's Start clears alphaOff again for all arrows.
        maxAlpha = 0;
        alphaOff = false;
        // fade type
		fade = 1;
		alpha = 0;
		Color color = GetComponent<SpriteRenderer>().color;
		color.a = alpha;
		GetComponent<SpriteRenderer>().color = color;
		// This replaces the whole color, alpha included, so the arrow shows lightGrey's alpha
		// until the first Update applies alpha.
		GetComponent<SpriteRenderer>().color = lightGrey;
		// move the game object back a little bit for smoother asset effect
        Vector3 position = transform.position;
        position.x = transform.position.x - 0.75f;
        transform.position = position;
        // wait a bit before starting the fade
        StartCoroutine(FadeOutDelay());
        // destroy the text object after 5 seconds
        Destroy(gameObject,5);
    }
    public void Update (){
        // move the arrow to the left
        Vector3 position = transform.position;
        // Drifts left at 1.5 units per second: about 7.5 units over the 5 s lifetime, after the
        // 0.75 start offset.
        position.x = transform.position.x - Time.deltaTime*1.5f;
        transform.position = position;
		// lerp alpha
		if (fade == 1 && alpha < 0.50f){
			// At 6 per second, alpha reaches 0.5 in about 0.08 s and may overshoot slightly.
			alpha = alpha + Time.deltaTime*6;
			Color color = GetComponent<SpriteRenderer>().color;
			color.a = alpha;
			GetComponent<SpriteRenderer>().color = color;
		}
		if (fade == 2 && alpha > 0){
			// Starts 3.75 s after spawn; at 3 per second it falls from 0.5 in about 0.17 s.
			alpha = alpha - Time.deltaTime*3;
			Color color = GetComponent<SpriteRenderer>().color;
			color.a = alpha;
			GetComponent<SpriteRenderer>().color = color;
		}
        // if timer hits 0, hide all arrows too
		if (alphaOff){
			// Applied after the fades, so it overrides them every frame while set.
			Color color = GetComponent<SpriteRenderer>().color;
			color.a = 0;
			GetComponent<SpriteRenderer>().color = color;
		}
    }
    public IEnumerator FadeOutDelay (){
        // wait a bit before fading
        yield return new WaitForSeconds(3.75f);
        fade = 2;
    }
}
