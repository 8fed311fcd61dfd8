/*
 * Empty component: Start, Update and Main have no body.
 */
using UnityEngine;

[System.Serializable]
public class TutorialNearText : MonoBehaviour {
  public virtual void Start() {
  }

  public virtual void Update() {
  }

  public virtual void Main() {
  }
}
