/*
 * Picks the main camera's orthographic size once at start from the screen's width-to-height ratio:
 * 1.25 up to 1.5 gives 7.4, 1.5 up to 1.6 gives 6.5, and 1.6 or more gives 5.54. Below 1.25 the
 * camera keeps its size. For example, 1920×1080 gives 1.78, so 5.54.
 */
using UnityEngine;
[System.Serializable]

public class CameraScreenAdjust : MonoBehaviour {
    public float height;
    public float width;
    public float ratio;
    public void Start() {
        height = Screen.height;
        width = Screen.width;
        ratio = width / height;
        if (ratio >= 1.25f && ratio < 1.5f) ZoomCamera(1);
        if (ratio >= 1.5f && ratio < 1.6f) ZoomCamera(2);
        if (ratio >= 1.6f) ZoomCamera(3);
    }
    public void ZoomCamera(int zoomType) {
        switch (zoomType) {
            case 1:
                Camera.main.orthographicSize = 7.4f;
                break;
            case 2:
                Camera.main.orthographicSize = 6.5f;
                break;
            case 3:
                Camera.main.orthographicSize = 5.54f;
                break;
        }
    }
    public void Main() {
    }
}
