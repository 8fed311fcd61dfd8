using System;
using UnityEngine;

/// <summary>
/// Start and Update are empty, so this component has no behaviour.
/// </summary>
[Serializable]
public class SpeedText : MonoBehaviour
{
    new public virtual void Start()
    {
    }

    new public virtual void Update()
    {
    }
}
