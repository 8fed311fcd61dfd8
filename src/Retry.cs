using UnityEngine;

/// <summary>
/// The retry label, Menu's mirror. The game over colliders hold it by reference; nothing commands
/// it.
/// </summary>
public class Retry : MonoBehaviour
{
}
