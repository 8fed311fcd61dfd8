using UnityEngine;

[System.Serializable]
public class TutorialFlash2 : MonoBehaviour {
  [System.NonSerialized]
  public static bool flashIsCalled;

  static TutorialFlash2() {
  }

  public virtual void Start() {
    float alpha = 0.0F;
    Color tempColor = renderer.material.color;
    float _tempColor1_1 = alpha;
    tempColor.a = _tempColor1_1;
    Color _renderer_material_color_1;
    renderer.material.color = _renderer_material_color_1 = tempColor;
  }

  /// <summary>
  /// Unlike TutorialFlash1 this fades every frame, with no alphaOn gate.
  /// </summary>
  public virtual void Update() {
      Color tempColor = renderer.material.color;
      tempColor.a = tempColor.a - Time.deltaTime * 1.5F;
      renderer.material.color = tempColor;
    // The request flag is consumed, so each set gives one flash at full alpha.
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
