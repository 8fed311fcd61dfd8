/*
 * Drives the barriers through a Play session and checks where they stand and when touching one
 * ends the round. HeldRound waits until the first barrier is in, then sets timerLocked so the
 * round's own schedule stops giving commands. After that, the Bar1Trig to Bar4Trig calls a test
 * makes are the only ones the barriers get.
 */
using UnityEngine;
using Xunit;

/// <summary>The barriers carry out the round handler's commands.</summary>
public class BarrierTests
{
	/// <summary>A Fade Out round whose schedule is held once the first barrier is in.</summary>
	static GameEventHandler HeldRound (Play play)
	{
		play.Run ("wait 4.2");
		GameEventHandler handler = Engine.Find ("GameEventHandler").GetComponent<GameEventHandler> ();
		handler.timerLocked = true;
		return handler;
	}

	[Fact]
	public void BarriersSlideInToTheirColumns ()
	{
		Play play = new Play ("fadeout", "ControlType", 1);
		play.Run ("wait 1.5");
		// At 1.5 s the outer barriers still sit off the field: Barrier1 above at y 8 and Barrier4
		// below at y -8.
		Assert.Equal (new Vector3 (-7.875f, 8, 0), Engine.Find ("Barrier1").transform.position);
		Assert.Equal (new Vector3 (7.875f, -8, 0), Engine.Find ("Barrier4").transform.position);
		play.Run ("wait 2.7");
		Engine.Find ("GameEventHandler").GetComponent<GameEventHandler> ().timerLocked = true;
		play.Run ("wait 2");
		// where prints two decimals, so 7.875 shows as 7.88, and 2.675, held as a float just under
		// it, shows as 2.67; a y a hair below zero would print -0.00, which Replace folds into
		// 0.00.
		Assert.Equal ("Barrier1 (-7.88, 0.00, 0.00)\nBarrier2 (-2.67, 0.00, 0.00)\nBarrier3 (2.67, 0.00, 0.00)\nBarrier4 (7.88, 0.00, 0.00)\n",
			play.Run ("where Barrier1", "where Barrier2", "where Barrier3", "where Barrier4").Replace ("-0.00", "0.00"));
	}

	[Fact]
	public void OnlyAnActiveBarrierEndsTheRound ()
	{
		Play play = new Play ("fadeout", "ControlType", 1);
		GameEventHandler handler = HeldRound (play);
		// The test expects a second argument of 2 to leave Barrier1 harmless and 3 to make
		// touching it end the round.
		handler.Bar1Trig (false, 2, 1, 6, 1);
		play.Run ("wait 0.1", "enter Barrier1", "wait 0.1");
		Assert.True (GameEventHandler.gameActive);
		handler.Bar1Trig (false, 3, 1, 6, 1);
		play.Run ("wait 0.1", "enter Barrier1", "wait 0.1");
		Assert.False (GameEventHandler.gameActive);
		Assert.Contains ("GameEventHandler.nextLabel: Space (30 bars)", play.Run ("wait 3", "show"));
	}

	[Fact]
	public void AMoveWaitsForTheDelayThenEndsOnItsColumn ()
	{
		Play play = new Play ("fadeout", "ControlType", 1);
		GameEventHandler handler = HeldRound (play);
		handler.Bar1Trig (true, 3, 4, 10, 2);
		play.Run ("wait 0.4");
		Assert.Equal (-7.875f, Play.X ("Barrier1"));
		play.Run ("wait 0.5");
		Assert.InRange (Play.X ("Barrier1"), -7.8f, 2.6f);
		play.Run ("wait 1");
		Assert.Equal (2.675f, Play.X ("Barrier1"));
		handler.Bar1Trig (false, 1, 1, 6, 1);
		play.Run ("wait 3");
		Assert.Equal (-7.875f, Play.X ("Barrier1"), 3);
	}

	[Fact]
	public void AFaderAlreadyInsideAnActiveBarrierCrashesItOnce ()
	{
		Play play = new Play ("fadeout", "ControlType", 1);
		play.Run ("wait 4.5");
		GameEventHandler handler = Play.Script<GameEventHandler> ();
		handler.timerLocked = true;
		handler.Bar1Trig (false, 3, 1, 6, 1);
		handler.Bar2Trig (false, 3, 1, 6, 1);
		handler.Bar3Trig (false, 3, 1, 6, 1);
		handler.Bar4Trig (false, 3, 1, 6, 1);
		play.Run ("wait 0.1");
		for (int step = 0; step < 3; step++)
			play.Run ("stay Barrier1", "stay Barrier2", "stay Barrier3", "stay Barrier4", "wait 0.02");
		Assert.False (GameEventHandler.gameActive);
		for (int i = 1; i <= 4; i++)
			Assert.Single (Engine.objects, go => go.name.StartsWith ("Barrier" + i + ".endBarrier"));
	}
}
