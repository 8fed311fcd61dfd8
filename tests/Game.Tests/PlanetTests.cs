/*
 * Plays the Planet round through Play and checks that points come only from near misses, that its
 * trophies arrive, and what a crash or Escape leaves in the records and on the menu. NearMisses
 * keeps all four PlanetNearMiss zones occupied by sending stay to each every 0.1 s for the given
 * time.
 */
using UnityEngine;
using Xunit;

/// <summary>The Planet round's jobs.</summary>
public class PlanetTests
{
	static bool Over () { return !PlanetEventHandler.gameActive; }

	static void NearMisses (Play play, float seconds)
	{
		play.Repeat (seconds, "stay PlanetNearMiss1", "stay PlanetNearMiss2", "stay PlanetNearMiss3", "stay PlanetNearMiss4");
	}

	[Fact]
	public void PointsComeOnlyFromNearMissesAtTheSpeedsRate ()
	{
		Play play = new Play ("planet", "ControlType", 1);
		play.Run ("wait 12");
		// Twelve seconds with no near miss still show 0 points.
		Assert.Equal ("0 points", Play.Text ("PlanetEventHandler.scoreText"));
		play.Run ("wait 1");
		Play.Script<PlanetEventHandler> ().Bar1Trig (false, 3, 1, 6, 1);
		play.Run ("wait 0.1", "stay PlanetNearMiss1", "wait 0.5");
		// x1.3 at 60 fps: 2.17 points a frame, kept as 2.
		Assert.Equal ("[58]", Play.Text ("PlanetEventHandler.nearScoreText"));
		play.Run ("exit PlanetNearMiss1", "wait 0.1");
		Assert.Equal ("60 points", Play.Text ("PlanetEventHandler.scoreText"));
		Assert.Equal (60, PlayerPrefs.GetInt ("Score"));
	}

	[Fact]
	public void ScoresAndALongNearMissAwardTheTrophies ()
	{
		Play play = new Play ("planet", "ControlType", 1);
		play.Run ("wait 4");
		Assert.Equal (0, PlayerPrefs.GetInt ("PlanetTrophy1"));
		// Until calls this condition before each half-second wait and once more in its final
		// assert, so every check also plays a further second of near misses.
		play.Until (() => { NearMisses (play, 1); return PlayerPrefs.GetInt ("PlanetTrophy3") == 1 && PlayerPrefs.GetInt ("PlanetTrophy4") == 1; }, 150);
		Assert.Equal (1, PlayerPrefs.GetInt ("PlanetTrophy1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("PlanetTrophy2"));
		Assert.Equal (1, PlayerPrefs.GetInt ("PlanetTrophy3"));
		Assert.Equal (1, PlayerPrefs.GetInt ("PlanetTrophy4"));
	}

	[Fact]
	public void ACrashShowsTheScoreAndKeepsTheBestOfTheControlType ()
	{
		// In touch play (type 2) the touch best takes the run's score, and the tilt best of 100000
		// is not the one shown.
		Play play = new Play ("planet", "ControlType", 2, "PlanetTiltHighScore", 100000);
		NearMisses (play, 8);
		// The exits bank the near-miss points before the crash, so the end score is above 0.
		play.Run ("exit PlanetNearMiss1", "exit PlanetNearMiss2", "exit PlanetNearMiss3", "exit PlanetNearMiss4", "wait 0.2");
		play.Crash (Over);
		play.Run ("wait 2.5");
		int score = PlayerPrefs.GetInt ("PlanetEndScore");
		Assert.True (score > 0);
		Assert.Equal ("Last: " + score + " points", Play.Text ("PlanetEventHandler.lastScore"));
		Assert.Equal ("Best: " + score + " pts", Play.Text ("PlanetEventHandler.bestScore"));
		Assert.Equal (score, PlayerPrefs.GetInt ("PlanetTouchHighScore"));
		Assert.Equal (score + " pts", Play.Text ("PlanetGetScore"));
		Assert.Equal (score + " pts", Play.Text ("PlanetGetHighScore"));
		Assert.Equal ("Score 5,000!", Play.Text ("PlanetEventHandler.nextLabel"));

		play = new Play ("planet", "ControlType", 1, "PlanetTiltHighScore", 100000);
		// Escape at 5 s ends a tilt round, and its best still reads 100000.
		play.Run ("wait 5", "key Escape", "wait 2.5");
		Assert.False (PlanetEventHandler.gameActive);
		Assert.Equal ("Best: 100000 pts", Play.Text ("PlanetEventHandler.bestScore"));
	}

	[Fact]
	public void AfterTheRoundMenuLoadsTheStartScreenAndRetryTheRound ()
	{
		Play play = new Play ("planet", "ControlType", 1);
		play.Run ("wait 5", "key Escape", "wait 2", "tap MenuButtonCollider", "wait 1");
		Assert.Contains ("loaded start", play.Run ("enter PlanetGOLeftCollider", "wait 0.5"));
		play = new Play ("planet", "ControlType", 1);
		play.Run ("wait 5", "key Escape", "wait 2", "tap RetryButtonCollider", "wait 1");
		Assert.Contains ("loaded planet", play.Run ("enter PlanetGORightCollider", "wait 0.5"));
	}
}
