/*
 * A short-lived text object: Start places it at (0, 2.75, 0.35) and destroys it after 4 seconds.
 * After 1.75 seconds MoveDelay starts it drifting toward (17.2, 3.5, 0.35) and fades the text and
 * both brackets at 10 alpha per second, so they vanish in about a tenth of a second.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]

public class DestroyText : MonoBehaviour {
    public GameObject text;
    public GameObject bracket1;
    public GameObject bracket2;
    Vector3 firstPos;
    Vector3 secondPos;
    int lerpType;
    bool alphaOn;
    public void Start() {
        firstPos = new Vector3(0.0f, 2.75f, 0.35f);
        secondPos = new Vector3(17.2f, 3.5f, 0.35f);
        transform.position = firstPos;
        lerpType = 0;
        Destroy(gameObject, 4);
        StartCoroutine(MoveDelay());
    }
    public void Update() {
        switch (lerpType) {
            case 1:
                transform.position = Vector3.Lerp(transform.position, firstPos, Time.deltaTime * 15);
                break;
            case 2:
                transform.position = Vector3.MoveTowards(transform.position, secondPos, Time.deltaTime * 2);
                break;
        }
        if (alphaOn) {
            Color textColor = text.renderer.material.color;
            textColor.a = textColor.a - Time.deltaTime * 10;
            text.renderer.material.color = textColor;
            Color bracket1Color = bracket1.renderer.material.color;
            bracket1Color.a = bracket1Color.a - Time.deltaTime * 10;
            bracket1.renderer.material.color = bracket1Color;
            Color bracket2Color = bracket2.renderer.material.color;
            bracket2Color.a = bracket2Color.a - Time.deltaTime * 10;
            bracket2.renderer.material.color = bracket2Color;
        }
    }
    /// <summary>
    /// The drift runs at 2 units a second for the remaining 2.25 s before destruction, so the
    /// object covers about 4.5 units and never reaches secondPos.
    /// </summary>
    public IEnumerator MoveDelay() {
        yield return new WaitForSeconds(1.75f);
        lerpType = 2;
        alphaOn = true;
    }
    public void Main() {
    }
}
