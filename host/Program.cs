using System;
using UnityEngine;

/// <summary>
/// Starts the game: dotnet run --project host -- [SCENE], then one command a line on standard
/// input, until its end or Application.Quit.
/// </summary>
public static class Program
{
	public static int Main (string[] args)
	{
		PlayerPrefs.path = Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt";
		Session session;
		try {
			session = new Session (args.Length > 0 ? args [0] : "logo", Console.Out);
		} catch (ArgumentException e) {
			Console.Error.WriteLine ("error: " + e.Message);
			return 1;
		}
		string line;
		while (!session.Quit && (line = Console.ReadLine ()) != null)
			session.Run (line);
		return 0;
	}
}
