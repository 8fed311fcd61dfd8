/*
 * Feeds the host bad lines and checks each exact error text. The later wait and where show that
 * the session still runs, and an unknown scene name makes the Play constructor throw.
 */
using System;
using Xunit;

/// <summary>The host's commands: a mistyped line says what is wrong and the run goes on.</summary>
public class HostTests
{
	[Fact]
	public void AMistypedLineOrUnknownObjectPrintsAnErrorAndTheRunGoesOn ()
	{
		Play play = new Play ("fadeout", "ControlType", 1);
		Assert.Equal ("error: unknown command jump\n", play.Run ("jump"));
		Assert.Equal ("error: no object Nobody\n", play.Run ("tap Nobody"));
		Assert.Equal ("error: bad command: wait soon\n", play.Run ("wait soon"));
		Assert.Equal ("error: bad command: tilt\n", play.Run ("tilt"));
		Assert.Equal ("error: no button UP\n", play.Run ("hold UP"));
		Assert.StartsWith ("error: ", play.Run ("key Space"));
		Assert.Equal ("Fader (0.00, 0.00, 0.00)\n", play.Run ("wait 0.5", "where Fader"));
		Assert.Throws<ArgumentException> (() => new Play ("moon"));
	}
}
