/*
 * Moves this object toward one of four fixed x points chosen by the static lerpType, which Start
 * sets to 1 and other code can change. Cases 1 to 4 travel at a steady 10 units per second. Case 5
 * eases back to the centre.
 */
using UnityEngine;

[System.Serializable]
public class TutorialFader : MonoBehaviour {
  [System.NonSerialized]
  public static int lerpType;
  public TutorialEventHandler tutorialEventHandler;
  private float speed;
  private Vector3 firstPos;
  private Vector3 secondPos;
  private Vector3 thirdPos;
  private Vector3 fourthPos;

  public TutorialFader() {
    speed = 10F;
  }

  public virtual void Start() {
    firstPos = new Vector3(0F, 0F, 0F);
    secondPos = new Vector3(-5.25F, 0F, 0F);
    thirdPos = new Vector3(5.25F, 0F, 0F);
    fourthPos = new Vector3(-3.75F, 0F, 0F);
    lerpType = 1;
    transform.position = firstPos;
  }

  public virtual void Update() {
    // Values outside 1 to 5 leave the object where it is.
    switch (lerpType) {
      case 1:
        transform.position = Vector3.MoveTowards(transform.position, firstPos, Time.deltaTime * 10);
        break;
      case 2:
        transform.position = Vector3.MoveTowards(transform.position, secondPos, Time.deltaTime * 10);
        break;
      case 3:
        transform.position = Vector3.MoveTowards(transform.position, thirdPos, Time.deltaTime * 10);
        break;
      case 4:
        transform.position = Vector3.MoveTowards(transform.position, fourthPos, Time.deltaTime * 10);
        break;
      case 5:
        // Lerp with t = deltaTime × 10 closes that share of the remaining gap each frame, about
        // 17% at 60 fps, so the motion slows near the centre.
        transform.position = Vector3.Lerp(transform.position, firstPos, Time.deltaTime * 10);
        break;
    }
  }

  public virtual void Main() {
    tutorialEventHandler = (TutorialEventHandler) gameObject.GetComponent(typeof(TutorialEventHandler));
  }
}
