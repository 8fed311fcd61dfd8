/*
 * A cloud that starts with a random alpha between 0.1 and 0.9, drifts straight down toward y -15
 * at 8 units a second while keeping its x and z, and is destroyed 5 seconds after Start.
 */
using UnityEngine;
[System.Serializable]

public class Cloud : MonoBehaviour {
    float cloudAlpha;
    Vector3 respawnPoint;
    public void Start() {
        cloudAlpha = Random.Range(0.1f, 0.9f);
        SpriteRenderer spriteRenderer = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
        Color color = spriteRenderer.color;
        color.a = cloudAlpha;
        spriteRenderer.color = color;
        Destroy(gameObject, 5);
        respawnPoint = new Vector3(transform.position.x, -15, transform.position.z);
    }
    public void Update() {
        transform.position = Vector3.MoveTowards(transform.position, respawnPoint, 8 * Time.deltaTime);
    }
    public void Main() {
    }
}
