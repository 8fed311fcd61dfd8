/*
 * Drives the tutorial scenes through the Play harness and checks captions and scene loads as time
 * passes. Each test builds a Play for a scene, optionally with a ControlType setting, feeds it
 * scripted steps such as waits, taps, touches and trigger entries, then reads UI text, static
 * fields or the run's output. Captions of the interactive tutorial are read through Caption.
 */
using UnityEngine;
using Xunit;

/// <summary>The interactive tutorial, its skip, and the older captioned one.</summary>
public class TutorialTests
{
	static string Caption () { return Play.Text ("TutorialEventHandler2.tutorialText"); }

	[Fact]
	public void TheCaptionsStepOnAHitRewindsAndACleanPassLoadsTheRound ()
	{
		Play play = new Play ("tutorial2", "ControlType", 1);
		play.Run ("wait 1");
		Assert.Equal ("This is your fader", Caption ());
		play.Run ("wait 4");
		Assert.Equal ("Tilt to move it", Caption ());
		// The first entry into the hit box leaves the caption unchanged; only the next entry
		// brings up the praise caption.
		play.Run ("enter TutorialEventHandler2.hitBox(Clone)", "wait 0.1");
		Assert.Equal ("Tilt to move it", Caption ());
		play.Run ("enter TutorialEventHandler2.hitBox(Clone)", "wait 0.1");
		Assert.Equal ("Awesome!", Caption ());
		// Until waits for the condition, giving up after the stated number of seconds, here
		// twelve.
		play.Until (() => Caption () == "Avoid red zones", 12);
		// Touching the barrier shows the death caption, then the sequence returns to the red-zone
		// step until a clean pass earns praise.
		play.Run ("wait 0.5", "enter TutorialBarrier1");
		play.Until (() => Caption () == "Red hot Charger = death", 6);
		play.Until (() => Caption () == "Avoid red zones", 4);
		play.Until (() => Caption () == "Awesome!", 6);
		// The round counts as loaded once an object named GameEventHandler exists.
		play.Until (() => Engine.Find ("GameEventHandler") != null, 25);
	}

	[Fact]
	public void WithTouchControlATapArmsTheFader ()
	{
		Play play = new Play ("tutorial2", "ControlType", 2);
		play.Run ("wait 5");
		Assert.Equal ("Touch to move it", Caption ());
		Assert.False (TutorialFader2.touchActive);
		// Before this touch the fader is not armed; the touch arms it and moves it right of x 3.
		play.Run ("touch 1280 360", "wait 0.5");
		Assert.True (TutorialFader2.touchActive);
		Assert.True (Play.X ("TutorialFader2") > 3);
		// Arming the fader must not end the tutorial: no load appears in the next three seconds.
		Assert.DoesNotContain ("loaded", play.Run ("wait 3"));
	}

	[Fact]
	public void SkipLoadsTheRound ()
	{
		Play play = new Play ("tutorial2", "ControlType", 1);
		play.Run ("wait 1", "tap SkipButton");
		// The load after Skip is delayed: nothing within half a second of the tap, but it appears
		// by 1.1 seconds.
		Assert.DoesNotContain ("loaded", play.Run ("wait 0.5"));
		Assert.Contains ("loaded fadeout", play.Run ("wait 0.6"));
	}

	[Fact]
	public void TheOlderTutorialShowsItsCaptionsThenLoadsTheRound ()
	{
		Play play = new Play ("tutorial");
		play.Run ("wait 3.5");
		// The older tutorial shows no caption at 3.5 seconds; the first caption appears by 4.5.
		Assert.Equal ("", Play.Text ("TutorialEventHandler.tutorialText"));
		play.Run ("wait 1");
		Assert.Equal ("This is your fader", Play.Text ("TutorialEventHandler.tutorialText"));
		play.Run ("wait 40.5");
		Assert.Equal ("Onto the show...", Play.Text ("TutorialEventHandler.tutorialText"));
		Assert.Contains ("loaded fadeout", play.Run ("wait 3.5"));
	}
}
