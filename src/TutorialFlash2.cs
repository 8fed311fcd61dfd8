/*
 * Works like TutorialFlash1 but has no alphaOn switch, so the fade runs every frame. After
 * flashIsCalled sets alpha to 1, alpha drops by 1.5 per second and reaches 0 in about 0.67 s.
 */
using UnityEngine;

[System.Serializable]
public class TutorialFlash2 : MonoBehaviour {
  [System.NonSerialized]
  public static bool flashIsCalled;

  static TutorialFlash2() {
  }

  public virtual void Start() {
    Color tempColor = renderer.material.color;
    tempColor.a = 0.0F;
    renderer.material.color = tempColor;
  }

  public virtual void Update() {
      Color tempColor = renderer.material.color;
      tempColor.a = tempColor.a - Time.deltaTime * 1.5F;
      renderer.material.color = tempColor;
    if (flashIsCalled) {
      flashTrigger();
      flashIsCalled = false;
    }
  }

  /// <summary>
  /// Writes alpha 1 outright, so each flash starts fully opaque whatever value the fade left.
  /// </summary>
  public virtual void flashTrigger() {
    Color tempColor = renderer.material.color;
    tempColor.a = 1.0F;
    renderer.material.color = tempColor;
  }

  public virtual void Main() {
  }
}
