/*
 * Keeps this trigger on the barrier's position every frame. The static nearColliding reports
 * whether a collider tagged Fader sits inside it while nearActive is set.
 */
using UnityEngine;

[System.Serializable]
public class TutorialNearMiss : MonoBehaviour {
  [System.NonSerialized]
  public static bool nearActive;
  [System.NonSerialized]
  public static bool nearColliding;
  public NearText nearText;
  public GameObject barrier;

  public virtual void Start() {
    nearColliding = false;
    nearActive = false;
  }

  public virtual void Update() {
    transform.position = barrier.transform.position;
  }

  public virtual void OnTriggerStay(Collider other) {
    if ((other.tag == "Fader") && nearActive) {
      nearColliding = true;
    }
    else if ((other.tag == "Fader") && !nearActive) nearColliding = false;
  }

  public virtual void OnTriggerExit(Collider other) {
    if (other.tag == "Fader") {
      nearColliding = false;
    }
  }

  public virtual void Main() {
    nearText = (NearText) gameObject.GetComponent(typeof(NearText));
  }
}
