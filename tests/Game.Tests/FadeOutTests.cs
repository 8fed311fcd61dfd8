/*
 * Plays the Fade Out round from a fresh Play and checks its scoring, its bar count, the fader's
 * tilt, touch and button controls, the near-miss bonus, the results after a crash, trophies and
 * unlocks, the edge colours and the buttons after the round. Each wait adds to the ones before, so
 * wait 4.2 then wait 3.3 checks the state 7.5 s in. Over is the end test handed to Play.Crash.
 */
using UnityEngine;
using Xunit;

/// <summary>The Fade Out round's jobs.</summary>
public class FadeOutTests
{
	static bool Over () { return !GameEventHandler.gameActive; }

	[Fact]
	public void TheRoundRollsPatternsCountsBarsLevelsUpAndScores ()
	{
		Play play = new Play ("fadeout", "ControlType", 1);
		play.Run ("wait 4.2");
		// At 4.2 s no bar has been counted yet; at 8.5 s, one second after the first pattern pays
		// its 20 points, two have.
		Assert.Equal (0, BarUnits.number);
		Assert.Equal ("0 points", Play.Text ("GameEventHandler.scoreText"));
		// A flash keeps one copy of its material from frame to frame.
		Material flash = Play.Script<Flash3> ().renderer.material;
		play.Run ("wait 3.3");
		Assert.Same (flash, Play.Script<Flash3> ().renderer.material);
		Assert.Equal ("Flash3.material1", flash.name);
		Assert.Equal ("survived +20", Play.Text ("GameEventHandler.tempScoreText(Clone)"));
		Assert.Equal ("20 points", Play.Text ("GameEventHandler.scoreText"));
		Assert.Equal (20, PlayerPrefs.GetInt ("Score"));
		play.Run ("wait 1");
		Assert.Equal (2, BarUnits.number);
		play.Run ("wait 4");
		Assert.Equal ("Speed: x1.1", Play.Text ("GameEventHandler.multiText"));
	}

	[Fact]
	public void TouchEasesTheFaderTowardTheTouchOnceThePadIsTapped ()
	{
		Play play = new Play ("fadeout", "ControlType", 2);
		play.Run ("wait 1", "touch 960 360");
		// ControlType 2 is touch: the touch at 1 s removes the TouchPad object, and from then on
		// the fader eases toward the touch.
		Assert.Null (Engine.Find ("TouchPad"));
		play.Run ("wait 2");
		// x 960 of 1280 is a quarter of the view's width right of centre: 4.44 at size 5 and 16:9.
		Assert.InRange (Play.X ("Fader"), 4.3f, 4.6f);
	}

	[Fact]
	public void TheButtonsMoveTheFaderAlongItsTurnedAxisUpToTheEdge ()
	{
		Play play = new Play ("fadeout", "ControlType", 3);
		play.Run ("hold LEFT", "wait 0.5");
		// Half a second of LEFT carries the fader from 0 to -5.5, about 11 units a second; another
		// second pins it at the edge, -7.25; half a second of RIGHT from there lands near -7.25 +
		// 5.5 = -1.75.
		Assert.Equal (-5.5f, Play.X ("Fader"), 2);
		play.Run ("wait 1");
		Assert.Equal (-7.25f, Play.X ("Fader"));
		play.Run ("release LEFT", "hold RIGHT", "wait 0.5", "release RIGHT");
		Assert.InRange (Play.X ("Fader"), -1.8f, -1.7f);
	}

	[Fact]
	public void ATiltInsideTheDeadZoneOrAPausedFaderDoesNotMove ()
	{
		Play play = new Play ("fadeout", "ControlType", 1);
		play.Run ("tilt 0.03", "wait 1");
		Assert.Equal (0f, Play.X ("Fader"));
		Fader.faderPaused = true;
		play.Run ("tilt 0.5", "wait 1");
		Assert.Equal (0f, Play.X ("Fader"));
	}

	[Fact]
	public void ANearMissGathersPointsAndLeavingBanksThem ()
	{
		Play play = new Play ("fadeout", "ControlType", 1);
		play.Run ("wait 4.2");
		Play.Script<GameEventHandler> ().timerLocked = true;
		GameEventHandler.scoreTextActive = true;
		Play.Script<GameEventHandler> ().Bar1Trig (false, 3, 1, 6, 1);
		play.Run ("wait 0.1", "stay NearMiss1", "wait 0.5");
		// At x1 the rate is 1.67 points a frame, kept as 1, so [29] counts 29 frames; the same
		// count gives the Planet test's [58] at 2 a frame.
		Assert.Equal ("[29]", Play.Text ("GameEventHandler.nearScoreText"));
		// Leaving the zone empties the counter, banks its points into the score and spawns a
		// tempNearScoreText clone.
		play.Run ("exit NearMiss1", "wait 0.1");
		Assert.Equal ("", Play.Text ("GameEventHandler.nearScoreText"));
		Assert.Equal ("30 points", Play.Text ("GameEventHandler.scoreText"));
		Assert.NotNull (Engine.Find ("GameEventHandler.tempNearScoreText(Clone)"));
	}

	[Fact]
	public void ACrashShowsTheResultsAndKeepsTheBestOfTheControlType ()
	{
		// Touch play (type 2) with both bests at 5: only the touch records, TouchHighScore and
		// TouchHighTime, may change, and HighScore must stay 5.
		Play play = new Play ("fadeout", "ControlType", 2, "HighScore", 5, "TouchHighScore", 5, "TouchHighTime", 1f);
		play.Run ("wait 7.5");
		play.Crash (Over);
		play.Run ("wait 2.5");
		// A pattern under way when the round ends may still pay afterwards.
		int score = PlayerPrefs.GetInt ("TouchHighScore");
		Assert.True (score >= 20);
		Assert.Equal (score + " pts", Play.Text ("GetScore"));
		Assert.Equal (score + " pts", Play.Text ("GetHighScore"));
		Assert.Equal (5, PlayerPrefs.GetInt ("HighScore"));
		Assert.NotNull (Engine.Find ("GetScore.newBest(Clone)"));
		float bars = PlayerPrefs.GetFloat ("Endtime");
		Assert.Equal (bars + " bars", Play.Text ("GetTime"));
		Assert.Equal (bars, PlayerPrefs.GetFloat ("TouchHighTime"));
		Assert.Equal ("Space (30 bars)", Play.Text ("GameEventHandler.nextLabel"));

		// With tilt bests of 100000 points and 500 bars, the run beats neither, so the old values
		// show and no newBest appears.
		play = new Play ("fadeout", "ControlType", 1, "HighScore", 100000, "HighTime", 500f);
		play.Run ("wait 7.5");
		play.Crash (Over);
		play.Run ("wait 2.5");
		Assert.Equal ("100000 pts", Play.Text ("GetHighScore"));
		Assert.Equal ("500 bars", Play.Text ("GetHighTime"));
		Assert.Null (Engine.Find ("GetScore.newBest(Clone)"));
	}

	[Fact]
	public void EscapeEndsTheRoundOnlyAfterTheFirstFourSeconds ()
	{
		Play play = new Play ("fadeout", "ControlType", 1);
		play.Run ("wait 2", "key Escape", "wait 0.1");
		Assert.True (GameEventHandler.gameActive);
		play.Run ("wait 3", "key Escape", "wait 0.1");
		Assert.False (GameEventHandler.gameActive);
	}

	[Fact]
	public void SurvivingAwardsTheTrophiesAndUnlocksThenTheTrackEnds ()
	{
		Play play = new Play ("fadeout", "ControlType", 1);
		play.Run ("wait 62");
		Assert.Equal (0, PlayerPrefs.GetInt ("SpaceUnlocked"));
		play.Run ("wait 3");
		// By 65 s trophy 1 and the Space unlock are written; by 125 s trophy 2 and the Planet
		// unlock are written too, with the round still on; by 195 s the round is over.
		Assert.Equal (1, PlayerPrefs.GetInt ("FadeOutTrophy1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("SpaceUnlocked"));
		play.Run ("wait 60");
		Assert.Equal (1, PlayerPrefs.GetInt ("FadeOutTrophy2"));
		Assert.Equal (1, PlayerPrefs.GetInt ("PlanetUnlocked"));
		Assert.True (GameEventHandler.gameActive);
		play.Run ("wait 70");
		Assert.False (GameEventHandler.gameActive);
		// A first finish under 12,500 points earns trophy 3 alone.
		Assert.Equal (1, PlayerPrefs.GetInt ("FadeOutTrophy3"));
		Assert.Equal (0, PlayerPrefs.GetInt ("FadeOutTrophy4"));
		Assert.Equal ("Beat with 12,500pts", Play.Text ("GameEventHandler.nextLabel"));
	}

	[Fact]
	public void AtTheDoorsTheEdgesDarkenToBlackAndStopAtAnyFrameRate ()
	{
		// 15 ms frames: the darkening steps past zero instead of landing on it.
		Time.deltaTime = 0.015f;
		// deltaTime is a static shared by every test, so finally puts back the 60 fps step even
		// when an assertion fails.
		try {
			Play play = new Play ("fadeout", "ControlType", 1);
			play.Run ("wait 65");
			Assert.Equal (0, EdgeLeft.colorLerpType);
			Assert.Equal (0, EdgeRight.colorLerpType);
			Assert.Equal (new Color (0, 0, 0, 1), Play.Script<EdgeLeft> ().renderer.material.color);
		} finally {
			Time.deltaTime = 1 / 60f;
		}
	}

	[Fact]
	public void AfterTheRoundMenuLoadsTheStartScreenAndRetryTheRound ()
	{
		Play play = new Play ("fadeout", "ControlType", 1);
		play.Run ("wait 4.2");
		play.Crash (Over);
		// Half a second after the crash, the menu tap does nothing yet and the fader stays at 0; a
		// tap after 2 s more slides it to the left edge and removes the retry button.
		play.Run ("tap MenuButtonCollider", "wait 0.5");
		Assert.Equal (0f, Play.X ("Fader"));
		play.Run ("wait 1.5", "tap MenuButtonCollider", "wait 1");
		Assert.Equal (-7.25f, Play.X ("Fader"));
		Assert.Null (Engine.Find ("RetryButtonCollider"));
		Assert.Contains ("loaded start", play.Run ("enter GOLeftCollider", "wait 0.5"));

		play = new Play ("fadeout", "ControlType", 1);
		play.Run ("wait 4.2");
		play.Crash (Over);
		play.Run ("wait 2", "tap RetryButtonCollider", "wait 1");
		Assert.Equal (7.25f, Play.X ("Fader"));
		Assert.Null (Engine.Find ("MenuButtonCollider"));
		Assert.Contains ("loaded fadeout", play.Run ("enter GORightCollider", "wait 0.5"));
	}
}
