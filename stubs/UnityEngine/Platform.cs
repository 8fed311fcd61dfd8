// Stand-in for the Unity 4 engine: input that the host sets, PlayerPrefs kept in a file, the
// screen, and Application's level loading, quit and screenshot.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape,
		F2
	}

	/// <summary>The player's input, set by the host; the "down" ones last one frame.</summary>
	public static class Input
	{
		public static Vector3 acceleration;
		public static Vector3 mousePosition;
		public static bool mouseDown;
		public static readonly HashSet<string> buttonsHeld = new HashSet<string> ();
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();

		public static bool GetButton (string buttonName) { return buttonsHeld.Contains (buttonName); }

		public static bool GetKeyDown (KeyCode key) { return keysDown.Contains (key); }

		public static bool GetMouseButtonDown (int button) { return button == 0 && mouseDown; }

		internal static void EndFrame ()
		{
			mouseDown = false;
			keysDown.Clear ();
		}
	}

	/// <summary>Kept in a file of key=value lines, so that records outlast a run.</summary>
	public static class PlayerPrefs
	{
		static string file;
		static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object> (StringComparer.Ordinal);

		/// <summary>The file the prefs live in; setting it loads what that file holds.</summary>
		public static string path {
			get { return file; }
			set {
				file = value;
				values.Clear ();
				if (!File.Exists (file))
					return;
				foreach (string line in File.ReadAllLines (file)) {
					int eq = line.IndexOf ('=');
					string text = line.Substring (eq + 1);
					if (text.Contains ("."))
						values [line.Substring (0, eq)] = float.Parse (text, CultureInfo.InvariantCulture);
					else
						values [line.Substring (0, eq)] = int.Parse (text, CultureInfo.InvariantCulture);
				}
			}
		}

		public static IEnumerable<KeyValuePair<string, object>> all { get { return values; } }

		/// <summary>A key missing or kept as the other type gives 0, as in Unity.</summary>
		public static int GetInt (string key)
		{
			object value;
			return values.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static float GetFloat (string key)
		{
			object value;
			return values.TryGetValue (key, out value) && value is float ? (float)value : 0;
		}

		public static void SetInt (string key, int value) { Set (key, value); }

		public static void SetFloat (string key, float value) { Set (key, value); }

		static void Set (string key, object value)
		{
			values [key] = value;
			if (file == null)
				return;
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, object> entry in values)
				lines.Add (entry.Key + "=" + Format (entry.Value));
			File.WriteAllLines (file, lines);
		}

		/// <summary>Floats keep a decimal point so that the file tells them from ints.</summary>
		public static string Format (object value)
		{
			return value is float ? ((float)value).ToString ("0.0######", CultureInfo.InvariantCulture) : value.ToString ();
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Application
	{
		/// <summary>The named scene replaces the current one at the end of the frame.</summary>
		public static void LoadLevel (string name)
		{
			Engine.levelToLoad = name;
		}

		public static void Quit ()
		{
			Engine.quit = true;
		}

		/// <summary>There is no renderer: the picture is a blank (black) PNG of the screen's size.</summary>
		public static void CaptureScreenshot (string filename)
		{
			int w = Screen.width, h = Screen.height;
			MemoryStream raw = new MemoryStream ();
			using (ZLibStream z = new ZLibStream (raw, CompressionLevel.Optimal, true)) {
				byte[] row = new byte[1 + w * 3];
				for (int y = 0; y < h; y++)
					z.Write (row, 0, row.Length);
			}
			using (BinaryWriter png = new BinaryWriter (File.Create (filename))) {
				png.Write (new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
				byte[] header = new byte[13];
				BigEndian (header, 0, w);
				BigEndian (header, 4, h);
				header [8] = 8; // 8 bits a channel
				header [9] = 2; // RGB
				Chunk (png, "IHDR", header);
				Chunk (png, "IDAT", raw.ToArray ());
				Chunk (png, "IEND", new byte[0]);
			}
		}

		static void BigEndian (byte[] buffer, int at, int value)
		{
			buffer [at] = (byte)(value >> 24);
			buffer [at + 1] = (byte)(value >> 16);
			buffer [at + 2] = (byte)(value >> 8);
			buffer [at + 3] = (byte)value;
		}

		static void Chunk (BinaryWriter png, string type, byte[] data)
		{
			byte[] body = new byte[4 + data.Length];
			for (int i = 0; i < 4; i++)
				body [i] = (byte)type [i];
			data.CopyTo (body, 4);
			byte[] number = new byte[4];
			BigEndian (number, 0, data.Length);
			png.Write (number);
			png.Write (body);
			uint crc = 0xFFFFFFFF;
			foreach (byte b in body) {
				crc ^= b;
				for (int k = 0; k < 8; k++)
					crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			BigEndian (number, 0, (int)~crc);
			png.Write (number);
		}
	}
}
