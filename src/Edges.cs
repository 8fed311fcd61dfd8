/*
 * Tints the edges' material from two static commands that outside code sets and Start clears:
 * colorLerpType changes RGB and alphaType changes alpha. Both switches run every frame in that
 * order, so a colour change and a fade can overlap, and the alpha pass sees the colour just
 * written. alphaType 1 and 2 move alpha at 5 per second, about 0.2 s from one end to the other,
 * then clamp at 0 or 1 and clear themselves.
 */
using UnityEngine;
[System.Serializable]

public class Edges : MonoBehaviour {
    static public int alphaType;
    static public int colorLerpType;
    public void Start() {
        colorLerpType = 0;
        alphaType = 0;
    }
    public void Update() {
        // Case 1 darkens RGB by 1 per second, down to 0, and case 2 brightens it by 10 per second.
        // Each stops only on equality with opaque black or white, so alpha must also be 1 for the
        // stop to happen.
        switch (colorLerpType) {
            case 1:
                float deltaTimeX = Time.deltaTime;
                Color darker = renderer.material.color - new Color(deltaTimeX, deltaTimeX, deltaTimeX, 0);
                // Only RGB is clamped; alpha passes through, and the subtraction leaves it
                // unchanged.
                renderer.material.color = new Color(Mathf.Clamp(darker.r, 0, 1), Mathf.Clamp(darker.g, 0, 1), Mathf.Clamp(darker.b, 0, 1), darker.a);
                if (renderer.material.color == new Color(0, 0, 0, 1)) colorLerpType = 0;
                break;
            case 2:
                float deltaTimeY = Time.deltaTime * 10;
                renderer.material.color = renderer.material.color + new Color(deltaTimeY, deltaTimeY, deltaTimeY, 0);
                if (renderer.material.color == new Color(1, 1, 1, 1)) colorLerpType = 0;
                break;
        }
        Color color;
        switch (alphaType) {
            case 1:
                color = renderer.material.color;
                color.a = color.a - Time.deltaTime * 5;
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
                color.a = color.a + Time.deltaTime * 5;
                renderer.material.color = color;
                // The clamp runs after the write, so for one frame the stored alpha can sit just
                // above 1 before it is set back.
                if (renderer.material.color.a > 1) {
                    color = renderer.material.color;
                    color.a = 1;
                    renderer.material.color = color;
                    alphaType = 0;
                }
                break;
        }
    }
    public void Main() {
    }
}
