using System;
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

	/// <summary>Starts SCENE with these PlayerPrefs set first, e.g. "ControlType", 1, "HighTime", 5f.</summary>
	public Play (string scene, params object[] prefs)
	{
		PlayerPrefs.path = Path.GetTempFileName ();
		Input.acceleration = Vector3.zero;
		Input.buttonsHeld.Clear ();
		for (int i = 0; i < prefs.Length; i += 2)
			if (prefs [i + 1] is float)
				PlayerPrefs.SetFloat ((string)prefs [i], (float)prefs [i + 1]);
			else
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

	/// <summary>The script of that type in the running scene.</summary>
	public static T Script<T> () where T : MonoBehaviour
	{
		return Engine.Find (typeof(T).Name).GetComponent<T> ();
	}

	/// <summary>The text an object shows, or null where it has none.</summary>
	public static string Text (string name)
	{
		GameObject go = Engine.Find (name);
		TextMesh text = go == null ? null : (TextMesh)go.components.Find (part => part is TextMesh);
		return text == null ? null : text.text;
	}

	/// <summary>Runs the commands, again and again, for that many seconds.</summary>
	public void Repeat (float seconds, params string[] lines)
	{
		for (float t = 0; t < seconds; t += 0.1f) {
			Run (lines);
			Run ("wait 0.1");
		}
	}

	/// <summary>Plays on until the condition holds, for at most that many seconds.</summary>
	public void Until (Func<bool> done, float seconds)
	{
		for (float t = 0; t < seconds && !done (); t += 0.5f)
			Run ("wait 0.5");
		Assert.True (done ());
	}

	/// <summary>Touches every barrier until the round is over, as a player who hits the first active one.</summary>
	public void Crash (Func<bool> over)
	{
		for (int i = 0; i < 400 && !over (); i++)
			Run ("enter Barrier1", "enter Barrier2", "enter Barrier3", "enter Barrier4", "wait 0.05");
		Assert.True (over ());
	}
}
