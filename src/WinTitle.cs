using UnityEngine;

/// <summary>
/// A label of the scene that the handlers hold by reference; it has no behaviour of its own.
/// </summary>
public class WinTitle : MonoBehaviour
{
}
