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
    float alpha = 0.0F;
    Color tempColor = renderer.material.color;
    float _tempColor1_1 = alpha;
    tempColor.a = _tempColor1_1;
    Color _renderer_material_color_1;
    renderer.material.color = _renderer_material_color_1 = tempColor;
    alphaOn = false;
  }

  /// <summary>
  /// Fades about 1.5 alpha per second, only while alphaOn, so a full flash lasts about 0.67 s.
  /// </summary>
  public virtual void Update() {
    Color tempColor = renderer.material.color;
    if (alphaOn) {
      tempColor.a = tempColor.a - Time.deltaTime * 1.5F;
      renderer.material.color = tempColor;
    }
    // The request flag is consumed, so each set gives one flash.
    if (flashIsCalled) {
      flashTrigger();
      flashIsCalled = false;
    }
  }

  public virtual void flashTrigger() {
    float alpha = 1.0F;
    Color tempColor = renderer.material.color;
    float _tempColor1_1 = alpha;
    tempColor.a = _tempColor1_1;
    Color _renderer_material_color_1;
    renderer.material.color = _renderer_material_color_1 = tempColor;
  }

  public virtual void Main() {
  }
}
