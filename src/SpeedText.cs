/*
 * Both Unity callbacks are empty, so this component does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class SpeedText : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
