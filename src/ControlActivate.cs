/*
 * Stores control type 1 in PlayerPrefs whenever this object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class ControlActivate : MonoBehaviour
{
    public virtual void Start()
    {
        PlayerPrefs.SetInt("ControlType", 1);
    }
}
