/*
 * Drives a running game from text commands. The constructor builds the first scene and sends the
 * game's own level loads through Scenes.Build. Run splits each line and hands it to Command, which
 * sets Input state, steps the Engine or sends messages to scene objects. Errors from a bad line
 * are caught in Run and printed, so the session goes on. Quit mirrors Engine.quit, which the
 * caller checks between lines.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// A run of the game: builds the first scene, then carries out the host's commands one line at a
/// time, printing what they show to its output.
/// </summary>
public class Session
{
	readonly TextWriter output;

	public Session (string scene, TextWriter output)
	{
		this.output = output;
		// Reset so a quit left set by an earlier session does not stop this one at once.
		Engine.quit = false;
		// Game code that loads a level ends up here. An unknown name only prints an error, and
		// because Build returns before clearing anything, the current scene keeps running.
		Engine.loadLevel = name => {
			output.WriteLine ("loaded " + name);
			if (!Scenes.Build (name))
				output.WriteLine ("error: no scene " + name);
		};
		// Unlike a later load, a bad first scene throws, so the caller can report it and stop.
		if (!Scenes.Build (scene))
			throw new ArgumentException ("no scene " + scene);
	}

	public bool Quit { get { return Engine.quit; } }

	public static float Number (string text)
	{
		// Parsed with the invariant culture, so "0.5" reads the same under any locale. Bad text
		// throws FormatException, which Run prints as a bad command.
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	GameObject Find (string name)
	{
		GameObject go = Engine.Find (name);
		if (go == null)
			throw new ArgumentException ("no object " + name);
		return go;
	}

	static GameObject Fader ()
	{
		// Gives null when the scene has no object tagged "Fader"; the callers check for that
		// before using it.
		return Engine.objects.Find (go => go.transform.tag == "Fader");
	}

	public void Wait (float seconds)
	{
		// The frame count is the seconds divided by the frame time, rounded. If deltaTime were
		// 0.02, "wait 1" would step 50 frames. The loop stops early once the game quits.
		for (int frames = (int)Math.Round (seconds / Time.deltaTime); frames > 0 && !Engine.quit; frames--)
			Engine.Step ();
	}

	/// <summary>Carries out one command line; a mistyped one prints an error and changes nothing.</summary>
	public void Run (string line)
	{
		// A null separator splits on any whitespace and empty entries are dropped, so a blank line
		// does nothing.
		string[] words = line.Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		try {
			Command (words);
		} catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException) {
			output.WriteLine ("error: " + (e is ArgumentException ? e.Message : "bad command: " + line));
		}
	}

	void Command (string[] words)
	{
		string arg = words.Length > 1 ? words [1] : null;
		switch (words [0]) {
		case "wait":
			Wait (Number (words [1]));
			break;
		case "tap":
			Tap (Find (words [1]));
			break;
		case "tilt":
			// Only the x tilt is set and no frame is stepped, so the tilt takes effect on the next
			// wait.
			Input.acceleration = new Vector3 (Number (words [1]), 0, 0);
			break;
		case "touch":
			// The position and press are set first, then one frame runs so the scripts see the
			// press.
			Input.mousePosition = new Vector3 (Number (words [1]), Number (words [2]), 0);
			Input.mouseDown = true;
			Engine.Step ();
			break;
		case "hold":
		case "release":
			// Button names are case-sensitive. A held button stays held across waits until it is
			// released.
			if (arg != "LEFT" && arg != "RIGHT")
				throw new ArgumentException ("no button " + arg);
			if (words [0] == "hold")
				Input.buttonsHeld.Add (arg);
			else
				Input.buttonsHeld.Remove (arg);
			break;
		case "key":
			Input.keysDown.Add ((KeyCode)Enum.Parse (typeof(KeyCode), words [1]));
			Engine.Step ();
			break;
		case "enter":
		case "stay":
		case "exit":
			GameObject fader = Fader ();
			if (fader == null)
				throw new ArgumentException ("no fader in this scene");
			// The command word becomes the message name, so "exit" gives OnTriggerExit. The
			// fader's Collider is passed as the other collider, so scripts that test for the
			// "Fader" tag respond.
			Engine.Send (Find (words [1]), "OnTrigger" + char.ToUpper (words [0] [0]) + words [0].Substring (1), fader.GetComponent<Collider> ());
			break;
		case "where":
			output.WriteLine (words [1] + " " + Find (words [1]).transform.position);
			break;
		case "show":
			Show ();
			break;
		default:
			throw new ArgumentException ("unknown command " + words [0]);
		}
	}

	/// <summary>As in Unity, a click lands only on what is in the camera's view.</summary>
	void Tap (GameObject target)
	{
		Camera camera = Camera.main;
		// The top-right screen corner in world units, minus the camera position, is taken as the
		// view's half-width and half-height. With the camera at x 0 and the corner at x 5, a
		// target at x -6 is off screen.
		Vector3 corner = camera.ScreenToWorldPoint (new Vector3 (Screen.width, Screen.height, 0));
		Vector3 at = target.transform.position;
		if (Math.Abs (at.x - camera.transform.position.x) > corner.x - camera.transform.position.x
			|| Math.Abs (at.y - camera.transform.position.y) > corner.y - camera.transform.position.y)
			throw new ArgumentException (target.name + " is off screen");
		Engine.Send (target, "OnMouseDown");
	}

	void Show ()
	{
		foreach (GameObject go in Engine.objects) {
			TextMesh text = (TextMesh)go.components.Find (part => part is TextMesh);
			if (text != null && text.text != "")
				output.WriteLine (go.name + ": " + text.text);
		}
		GameObject fader = Fader ();
		if (fader != null)
			output.WriteLine ("fader x: " + (fader.transform.position.x + 0f).ToString ("0.###", CultureInfo.InvariantCulture));
		foreach (KeyValuePair<string, object> pref in PlayerPrefs.all)
			output.WriteLine (pref.Key + "=" + PlayerPrefs.Format (pref.Value));
	}
}
