/*
 * Holds a single static flag, triggerOff, which Start resets to false.
 */
using UnityEngine;
[System.Serializable]

public class Barrier4Ext : MonoBehaviour {
    static public bool triggerOff;
    public void Start() {
        triggerOff = false;
    }
    public void Main() {
    }
}
