/*
 * Plays the Space round through Play and checks the level-ups, the speed-level trophies, the
 * records after a crash or Escape, and the buttons after the round. The local Until polls
 * multiText every half second until it starts with a level's name. Its time limits add up, so
 * Faster Than Light must arrive within 90 + 180 + 60 + 90 = 420 s of the start.
 */
using UnityEngine;
using Xunit;

/// <summary>The Space round's jobs.</summary>
public class SpaceTests
{
	static bool Over () { return !SpaceEventHandler.gameActive; }

	[Fact]
	public void LevelUpsRaiseTheSpeedNameTheLevelShortenTheDelayAndSpawnARocket ()
	{
		Play play = new Play ("space", "ControlType", 1);
		play.Run ("wait 5");
		Assert.Equal ("Novice (x1.3)", Play.Text ("SpaceEventHandler.multiText"));
		Assert.NotNull (Engine.Find ("SpaceEventHandler.rocket(Clone)"));
		// By 5 s the first level-up, Novice at x1.3, has set Barrier1.yieldTime to 0.5 and spawned
		// a rocket; by 17 s Intermediate has lowered it to 0.48, and six bars are counted.
		Assert.Equal (0.5f, Barrier1.yieldTime);
		play.Run ("wait 12");
		Assert.Equal ("Intermediate (x1.4)", Play.Text ("SpaceEventHandler.multiText"));
		Assert.NotNull (Engine.Find ("SpaceEventHandler.rocket2(Clone)"));
		Assert.Equal (0.48f, Barrier1.yieldTime, 3);
		Assert.Equal (6, BarUnits.number);
	}

	[Fact]
	public void TheSpeedLevelsAwardTheTrophies ()
	{
		Play play = new Play ("space", "ControlType", 1);
		Until (play, "Speed Freak", 90);
		Assert.Equal (1, PlayerPrefs.GetInt ("SpaceTrophy1"));
		// Each level awards only its own trophy; the next one still reads 0.
		Assert.Equal (0, PlayerPrefs.GetInt ("SpaceTrophy2"));
		Until (play, "Supersonic", 180);
		Assert.Equal (1, PlayerPrefs.GetInt ("SpaceTrophy2"));
		Assert.Equal (0, PlayerPrefs.GetInt ("SpaceTrophy3"));
		Until (play, "Hypersonic", 60);
		Assert.Equal (1, PlayerPrefs.GetInt ("SpaceTrophy3"));
		Assert.Equal (0, PlayerPrefs.GetInt ("SpaceTrophy4"));
		Until (play, "Faster Than Light", 90);
		Assert.Equal (1, PlayerPrefs.GetInt ("SpaceTrophy4"));
	}

	static void Until (Play play, string level, float seconds)
	{
		play.Until (() => Play.Text ("SpaceEventHandler.multiText").StartsWith (level), seconds);
	}

	[Fact]
	public void ACrashShowsTheTimeAndKeepsTheBestOfTheControlType ()
	{
		// Touch play with a tilt best of 50: the touch best takes this run's bars, and the tilt
		// best stays 50.
		Play play = new Play ("space", "ControlType", 2, "SpaceTiltHighTime", 50f);
		play.Run ("wait 8");
		play.Crash (Over);
		play.Run ("wait 2.5");
		float bars = PlayerPrefs.GetFloat ("SpaceTiltEndTime");
		Assert.True (bars > 1);
		Assert.Equal ("Last: " + bars + " bars", Play.Text ("SpaceTimer.lastTime"));
		Assert.Equal (bars + " bars", Play.Text ("SpaceGetTime"));
		Assert.Equal (bars, PlayerPrefs.GetFloat ("SpaceTouchHighTime"));
		Assert.Equal ("Best: " + bars + " bars", Play.Text ("SpaceTimer.bestTime"));
		Assert.Equal (bars + " bars", Play.Text ("SpaceGetHighTime"));
		Assert.Equal (50f, PlayerPrefs.GetFloat ("SpaceTiltHighTime"));
		Assert.NotNull (Engine.Find ("SpaceTimer.newBest(Clone)"));
		Assert.Equal ("Speed Freak!", Play.Text ("SpaceEventHandler.nextLabel"));

		play = new Play ("space", "ControlType", 1, "SpaceTiltHighTime", 50f);
		// A tilt run ended by Escape at 8 s is expected to fall short of 50 bars, so the old best
		// shows and no newBest appears.
		play.Run ("wait 8", "key Escape", "wait 2.5");
		Assert.False (SpaceEventHandler.gameActive);
		Assert.Equal ("Best: 50 bars", Play.Text ("SpaceTimer.bestTime"));
		Assert.Equal ("50 bars", Play.Text ("SpaceGetHighTime"));
		Assert.Null (Engine.Find ("SpaceTimer.newBest(Clone)"));
	}

	[Fact]
	public void AfterTheRoundMenuLoadsTheStartScreenAndRetryTheRound ()
	{
		Play play = new Play ("space", "ControlType", 1);
		play.Run ("wait 5", "key Escape", "wait 2", "tap MenuButtonCollider", "wait 1");
		Assert.Contains ("loaded start", play.Run ("enter SpaceGOLeftCollider", "wait 0.5"));
		play = new Play ("space", "ControlType", 1);
		play.Run ("wait 5", "key Escape", "wait 2", "tap RetryButtonCollider", "wait 1");
		Assert.Contains ("loaded space", play.Run ("enter SpaceGORightCollider", "wait 0.5"));
	}
}
