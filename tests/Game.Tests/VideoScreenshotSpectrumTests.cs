/*
 * Exercises the video round, the F2 screenshot key and the spectrum analyzers of three scenes
 * through the Play harness. Each test starts a fresh Play for a scene, advances time with scripted
 * steps, then reads on-screen text, PlayerPrefs, transform positions and scales, or files written
 * to disk. The screenshot test points the process working directory at a temporary folder so the
 * numbered images land there, and restores it afterwards.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The video round, the screenshot key and the spectrum bars.</summary>
public class VideoScreenshotSpectrumTests
{
	[Fact]
	public void TheVideoRoundScoresAndLevelsUpAndEscapeEndsItAtOnce ()
	{
		Play play = new Play ("video", "ControlType", 1);
		play.Run ("wait 8");
		Assert.Equal ("20 points", Play.Text ("VideoEventHandler.scoreText"));
		play.Run ("wait 5");
		Assert.Equal ("Speed: x1.1", Play.Text ("VideoEventHandler.multiText"));

		// A fresh Play restarts the round, so the Escape check starts from a new round rather than
		// the one scored above.
		play = new Play ("video", "ControlType", 1);
		play.Run ("wait 1", "key Escape", "wait 0.1");
		Assert.False (VideoEventHandler.gameActive);
		// Finishing the track under 12,500 points earns trophy 3 alone.
		VideoEventHandler handler = Play.Script<VideoEventHandler> ();
		// TrophyEndCheck is a coroutine, so it has to be started on the handler and time advanced
		// before its PlayerPrefs writes can be read.
		handler.StartCoroutine (handler.TrophyEndCheck ());
		play.Run ("wait 5");
		Assert.Equal (1, PlayerPrefs.GetInt ("FadeOutTrophy3"));
		Assert.Equal (0, PlayerPrefs.GetInt ("FadeOutTrophy4"));
	}

	[Fact]
	public void TheVideoRoundsBarriersSlideInAndTiltSteersItsFader ()
	{
		Play play = new Play ("video", "ControlType", 1);
		play.Run ("wait 0.1");
		Assert.Equal (8f, Play.Script<Barrier1> ().transform.position.y);
		// The barrier starts at y 8 and has slid to y 0 after eleven seconds; a tilt of 0.5 sets
		// the fader to x 7.25.
		play.Run ("wait 10", "tilt 0.5", "wait 1");
		Assert.Equal (0f, Play.Script<Barrier1> ().transform.position.y);
		Assert.Equal (7.25f, Play.X ("Fader"));
	}

	[Fact]
	public void F2SavesNumberedScreenshots ()
	{
		string before = Environment.CurrentDirectory;
		string folder = Directory.CreateTempSubdirectory ().FullName;
		// The test looks for the images in the current directory, so it is moved to an empty
		// temporary folder first.
		Environment.CurrentDirectory = folder;
		try {
			// Two F2 presses give Screenshot1 and Screenshot2, numbered from 1.
			new Play ("fadeout", "ControlType", 1).Run ("wait 0.5", "key F2", "key F2");
			byte[] png = File.ReadAllBytes (Path.Combine (folder, "Screenshot2.png"));
			Assert.True (File.Exists (Path.Combine (folder, "Screenshot1.png")));
			// Ranges have exclusive ends: 0..4 takes the first four bytes, 16..24 takes bytes 16
			// through 23, each compared with fixed values.
			Assert.Equal (new byte[] { 137, 80, 78, 71 }, png [0..4]);
			Assert.Equal (new byte[] { 0, 0, 5, 0, 0, 0, 2, 208 }, png [16..24]);
		} finally {
			// The working directory is process-wide, so it is put back even when an assertion
			// fails.
			Environment.CurrentDirectory = before;
		}
	}

	[Fact]
	public void InSilenceTheSpectrumBarsRestAtTheirFloor ()
	{
		new Play ("fadeout", "ControlType", 1).Run ("wait 0.5");
		// With no sound after half a second, each analyzer's checked bar rests at a y scale of 2.
		Assert.Equal (2f, Play.Script<SpectrumAnalyzer> ().mid1.transform.localScale.y);
		new Play ("start", "ControlType", 1).Run ("wait 0.5");
		Assert.Equal (2f, Play.Script<StartSpectrumAnalyzer> ().low1.transform.localScale.y);
		new Play ("planet", "ControlType", 1).Run ("wait 0.5");
		Assert.Equal (2f, Play.Script<PlanetSpectrumAnalyzer> ().high2.transform.localScale.y);
	}
}
