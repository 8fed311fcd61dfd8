/*
 * Drives an overlay's alpha from the static alphaType, set from outside; Start makes the overlay
 * opaque and clears the command. Value 1 fades out at 1 per second, about a second from full, then
 * clamps at 0 and clears itself. Value 2 fades in at 4 per second and runs until alphaType
 * changes.
 */
using UnityEngine;
[System.Serializable]

public class BlackAlpha : MonoBehaviour {
    static public int alphaType;
    public void Start() {
        alphaType = 0;
        Color color = renderer.material.color;
        color.a = 1;
        renderer.material.color = color;
    }
    public void Update() {
        Color color;
        switch (alphaType) {
            case 1:
                color = renderer.material.color;
                color.a = color.a - Time.deltaTime;
                renderer.material.color = color;
                if (renderer.material.color.a < 0) {
                    color = renderer.material.color;
                    color.a = 0;
                    renderer.material.color = color;
                    alphaType = 0;
                }
                break;
            case 2:
                color = renderer.material.color;
                color.a = color.a + Time.deltaTime * 4;
                renderer.material.color = color;
                break;
        }
    }
    public void Main() {
    }
}
