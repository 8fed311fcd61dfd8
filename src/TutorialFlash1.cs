/*
 * Flashes this object's material. When other code sets flashIsCalled, alpha snaps to 1 on the next
 * frame. While alphaOn is set, alpha falls by 1.5 per second, so a full flash fades in about 0.67
 * s.
 */
using UnityEngine;

[System.Serializable]
public class TutorialFlash1 : MonoBehaviour {
  [System.NonSerialized]
  public static bool alphaOn;
  [System.NonSerialized]
  public static bool flashIsCalled;

  static TutorialFlash1() {
  }

  public virtual void Start() {
    Color tempColor = renderer.material.color;
    tempColor.a = 0.0F;
    renderer.material.color = tempColor;
    // Fading stays off until other code sets alphaOn, as TutorialEventHandler2 does at step 5.
    alphaOn = false;
  }

  public virtual void Update() {
    Color tempColor = renderer.material.color;
    if (alphaOn) {
      tempColor.a = tempColor.a - Time.deltaTime * 1.5F;
      renderer.material.color = tempColor;
    }
    if (flashIsCalled) {
      flashTrigger();
      flashIsCalled = false;
    }
  }

  public virtual void flashTrigger() {
    Color tempColor = renderer.material.color;
    tempColor.a = 1.0F;
    renderer.material.color = tempColor;
  }

  public virtual void Main() {
  }
}
