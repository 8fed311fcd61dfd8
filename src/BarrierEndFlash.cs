/*
 * Plays a one-off flash. From its first frame the object grows by 50 units a second in x and y,
 * and after one second AlphaDelay starts fading it at 3 alpha per second. Start sets z to 0.2
 * before any of this.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]

public class BarrierEndFlash : MonoBehaviour {
    bool scaleUp;
    bool alphaOff;
    public void Start() {
        scaleUp = true;
        alphaOff = false;
        Vector3 position = transform.position;
        position.z = 0.2f;
        transform.position = position;
        StartCoroutine(AlphaDelay());
    }
    public void Update() {
        if (scaleUp) {
            transform.localScale = transform.localScale + (Vector3)new Vector2(Time.deltaTime * 50, Time.deltaTime * 50);
        }
        if (alphaOff) {
            Color color = renderer.material.color;
            color.a = color.a - Time.deltaTime * 3;
            renderer.material.color = color;
        }
    }
    public IEnumerator AlphaDelay() {
        yield return new WaitForSeconds(1);
        alphaOff = true;
    }
    public void Main() {
    }
}
