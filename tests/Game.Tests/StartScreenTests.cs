/*
 * Runs the logo and start scenes through Play and checks panel browsing, mode selection and
 * unlocks, the control-type switch, the bests, the trophies, the tutorial and reset buttons, and
 * Escape. Start waits 3.5 s so that taps reach the panels; Walls.mode tracks which panel is in
 * view.
 */
using UnityEngine;
using Xunit;

/// <summary>The logo splash and the start screen's jobs.</summary>
public class StartScreenTests
{
	/// <summary>The start screen once its panels are browsable (Walls.mode leaves 0 at 3 s).</summary>
	static Play Start (params object[] prefs)
	{
		Play play = new Play ("start", prefs);
		play.Run ("wait 3.5");
		return play;
	}

	[Fact]
	public void TheLogoPlaysThenLoadsTheStartScreen ()
	{
		Play play = new Play ("logo");
		// Play sets no prefs here, and GetInt gives 0 for a missing key, so the 1 shows that
		// ControlType was written once the scenes ran.
		Assert.DoesNotContain ("loaded", play.Run ("wait 5"));
		Assert.Contains ("loaded start", play.Run ("wait 2"));
		Assert.Equal ("Pick your style!", Play.Text ("PickStyle.text"));
		Assert.Equal (1, PlayerPrefs.GetInt ("ControlType"));
	}

	[Fact]
	public void TheArrowsStepThroughThePanelsAndATapDuringTheLockDoesNothing ()
	{
		Play play = Start ("ControlType", 1);
		// The second tap comes 0.1 s after the first, inside the lock, so mode goes from 1 only to
		// 2.
		play.Run ("tap RightButton", "wait 0.1", "tap RightButton");
		Assert.Equal (2, Walls.mode);
		play.Run ("wait 0.3", "tap RightButton", "wait 0.3", "tap RightButton", "wait 0.5");
		Assert.Equal (4, Walls.mode);
		Assert.Equal ("Control", Play.Text ("PickStyle.text"));
		play.Run ("tap UpButton", "wait 0.5");
		Assert.Equal (8, Walls.mode);
		Assert.Equal ("Controls", Play.Text ("SelectorOptionsLabel.text"));
		// Traced from mode 8: Down gives 4, three Lefts give 1, and Up adds four as it did from 4
		// to 8, giving 5; Walls then sits at y -11.
		play.Run ("tap DownButton", "wait 0.3", "tap LeftButton", "wait 0.3", "tap LeftButton", "wait 0.3", "tap LeftButton", "wait 0.3", "tap UpButton", "wait 1");
		Assert.Equal (5, Walls.mode);
		Assert.Equal (-11f, Engine.Find ("Walls").transform.position.y, 2);

		// Tilting steps the panels too, one step a quarter second.
		play = Start ("ControlType", 1);
		play.Run ("tilt 0.5", "wait 0.1");
		Assert.Equal (2, Walls.mode);
		play.Run ("tilt -0.5", "wait 0.4");
		Assert.Equal (1, Walls.mode);
	}

	[Fact]
	public void FadeOutGoesToTheTutorialTheFirstTimeThenToTheRound ()
	{
		Play play = Start ("ControlType", 1);
		// With TutorialActive unset, Select goes to tutorial2 and writes TutorialActive 1; with it
		// already 1, the round itself loads.
		Assert.Contains ("loaded tutorial2", play.Run ("tap SelectButton", "wait 3"));
		Assert.Equal (1, PlayerPrefs.GetInt ("TutorialActive"));
		play = Start ("ControlType", 1, "TutorialActive", 1);
		Assert.Contains ("loaded fadeOut", play.Run ("tap SelectButton", "wait 3"));
	}

	[Fact]
	public void ALockedModeHidesSelectAndAnUnlockedOneLoads ()
	{
		Play play = Start ("ControlType", 1);
		// One Right reaches Space at mode 2, which is locked without SpaceUnlocked, so Select is
		// reported off screen and nothing loads.
		Assert.Equal ("error: SelectButton is off screen\n", play.Run ("tap RightButton", "wait 1", "tap SelectButton"));
		Assert.DoesNotContain ("loaded", play.Run ("wait 3"));
		play = Start ("ControlType", 1, "SpaceUnlocked", 1, "PlanetUnlocked", 1);
		Assert.Contains ("loaded space", play.Run ("tap RightButton", "wait 1", "tap SelectButton", "wait 3"));
		// PlanetUnlocked alone is enough; two Rights reach Planet at mode 3.
		play = Start ("ControlType", 1, "PlanetUnlocked", 1);
		Assert.Contains ("loaded planet", play.Run ("tap RightButton", "wait 0.3", "tap RightButton", "wait 1", "tap SelectButton", "wait 3"));
	}

	[Fact]
	public void TheControlButtonsSwitchTheTypeAndTheLabelsAndBestsFollow ()
	{
		Play play = Start ("ControlType", 1, "HighScore", 50, "TouchHighScore", 70, "SpaceUnlocked", 1);
		Assert.Equal ("50 pts", Play.Text ("FadeOutGetScore.text"));
		// Tapping TiltButton when ControlType is already 1 keeps it 1; TouchButton then switches
		// to 2, and the FadeOut best shows TouchHighScore, 70, instead of HighScore, 50.
		play.Run ("tap TiltButton", "wait 0.1");
		Assert.Equal (1, PlayerPrefs.GetInt ("ControlType"));
		play.Run ("tap TouchButton", "wait 0.1");
		Assert.Equal (2, PlayerPrefs.GetInt ("ControlType"));
		Assert.Equal ("[TOUCH]", Play.Text ("TiltTouchTextSpace.text"));
		Assert.Equal ("70 pts", Play.Text ("FadeOutGetScore.text"));
		Assert.Equal (1f, Play.Script<TouchSprite> ().GetComponent<SpriteRenderer> ().color.a);
		// A second tap on TouchButton keeps 2; TiltButton switches back to 1.
		play.Run ("tap TouchButton", "wait 0.1", "tap TiltButton", "wait 0.1");
		Assert.Equal (1, PlayerPrefs.GetInt ("ControlType"));
		Assert.Equal ("[TILT]", Play.Text ("TiltTouchTextFadeOut.text"));
	}

	[Fact]
	public void TheBestsOfTheChosenControlTypeShow ()
	{
		new Play ("start", "ControlType", 2, "TouchHighScore", 70, "PlanetTouchHighScore", 900, "SpaceUnlocked", 1,
			"PlanetUnlocked", 1).Run ("wait 0.5");
		Assert.Equal ("70 pts", Play.Text ("FadeOutGetScore.text"));
		Assert.Equal ("900 points", Play.Text ("PlanetScore.text"));
		// No SpaceTouchHighTime was set, and GetFloat gives 0 for a missing key, so the Space best
		// reads 0 bars.
		Assert.Equal ("0 bars", Play.Text ("SpaceBars.text"));
	}

	[Fact]
	public void TheTrophiesHeldAreLitAndTheRestDimmed ()
	{
		new Play ("start", "ControlType", 1, "FadeOutTrophy1", 1, "SpaceTrophy4", 1).Run ("wait 0.5");
		TrophyHandler trophies = Play.Script<TrophyHandler> ();
		// FadeOutTrophy1 lights trophy 1 and SpaceTrophy4 lights trophy 8; trophies not held show
		// at alpha 0.3.
		Assert.Equal (1f, trophies.trophy1sprite.GetComponent<SpriteRenderer> ().color.a);
		Assert.Equal (0.3f, trophies.trophy2sprite.GetComponent<SpriteRenderer> ().color.a);
		Assert.Equal (1f, trophies.trophy8sprite.GetComponent<SpriteRenderer> ().color.a);
		Assert.Equal (0.3f, trophies.trophy12sprite.GetComponent<SpriteRenderer> ().color.a);
	}

	[Fact]
	public void TheTutorialButtonFlipsTheTutorialOnAndOff ()
	{
		Play play = Start ("ControlType", 1);
		play.Run ("tap TutorialButton", "wait 0.5");
		Assert.Equal (1, PlayerPrefs.GetInt ("TutorialActive"));
		play.Run ("tap TutorialButton", "wait 0.5");
		Assert.Equal (0, PlayerPrefs.GetInt ("TutorialActive"));
	}

	[Fact]
	public void ResetZeroesTheRecordsTrophiesAndUnlocksOncePerVisit ()
	{
		Play play = Start ("ControlType", 1, "HighScore", 50, "SpaceUnlocked", 1, "PlanetTrophy2", 1);
		play.Run ("tap ResetButton", "wait 1");
		Assert.Equal (0, PlayerPrefs.GetInt ("HighScore"));
		Assert.Equal (0, PlayerPrefs.GetInt ("SpaceUnlocked"));
		Assert.Equal (0, PlayerPrefs.GetInt ("PlanetTrophy2"));
		Assert.Equal ("0 pts", Play.Text ("FadeOutGetScore.text"));
		Assert.Equal ("0 bars", Play.Text ("FadeOutGetTime.text"));
		PlayerPrefs.SetInt ("HighScore", 60);
		// The first reset zeroes the records; a second tap in the same visit leaves the newly set
		// 60 alone.
		play.Run ("tap ResetButton", "wait 1");
		Assert.Equal (60, PlayerPrefs.GetInt ("HighScore"));
	}

	[Fact]
	public void EscapeQuits ()
	{
		Play play = Start ("ControlType", 1);
		play.Run ("key Escape");
		Assert.True (play.session.Quit);
	}
}
