/*
 * Checks that a 0.5 tilt moves the fader right within 0.1 s and pins it at 7.25, and that a
 * reverse tilt pins it at -7.25.
 */
using Xunit;

public class FaderTests
{
	[Fact]
	public void TiltMovesTheFaderAndItStopsAtTheEdges ()
	{
		Play play = new Play ("fadeout", "ControlType", 1);
		play.Run ("tilt 0.5", "wait 0.1");
		Assert.InRange (Play.X ("Fader"), 1f, 7.2f);
		play.Run ("wait 1");
		Assert.Equal (7.25f, Play.X ("Fader"));
		play.Run ("tilt -0.5", "wait 2");
		Assert.Equal (-7.25f, Play.X ("Fader"));
	}
}
