using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, as in Unity: one game at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>A game run through the host's own session, on PlayerPrefs of its own.</summary>
public class Play
{
	public readonly Session session;
	readonly StringWriter output = new StringWriter ();

	/// <summary>Starts SCENE with these PlayerPrefs ints set first, e.g. "ControlType", 1.</summary>
	public Play (string scene, params object[] prefs)
	{
		PlayerPrefs.path = Path.GetTempFileName ();
		Input.acceleration = Vector3.zero;
		Input.buttonsHeld.Clear ();
		for (int i = 0; i < prefs.Length; i += 2)
			PlayerPrefs.SetInt ((string)prefs [i], (int)prefs [i + 1]);
		session = new Session (scene, output);
	}

	/// <summary>Runs the command lines and gives what they printed.</summary>
	public string Run (params string[] lines)
	{
		output.GetStringBuilder ().Clear ();
		foreach (string line in lines)
			session.Run (line);
		return output.ToString ();
	}

	public static float X (string name)
	{
		return Engine.Find (name).transform.position.x;
	}
}
