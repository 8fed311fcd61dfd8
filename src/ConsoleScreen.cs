/*
 * Slides a panel between two points on the static lerpType. Start places it at y 10 over its own
 * x. Value 1 eases back there and 2 eases to (0.07, 2.34), each by deltaTime·6 of the remaining
 * gap per frame, and neither clears the command.
 */
using UnityEngine;
[System.Serializable]

public class ConsoleScreen : MonoBehaviour {
    static public int lerpType;
    Vector3 firstPos;
    Vector3 secondPos;
    public void Start() {
        firstPos = new Vector3(0.07f, 2.34f, transform.position.z);
        secondPos = new Vector3(transform.position.x, 10, transform.position.z);
        transform.position = secondPos;
    }
    public void Update() {
        switch (lerpType) {
            case 1:
                transform.position = Vector3.Lerp(transform.position, secondPos, Time.deltaTime * 6);
                break;
            case 2:
                transform.position = Vector3.Lerp(transform.position, firstPos, Time.deltaTime * 6);
                break;
        }
    }
    public void Main() {
    }
}
