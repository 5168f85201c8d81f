/*
 * Checks level3: wave2 turns on only once zom1 to zom4 are all destroyed, and the win needs zom16
 * and zom17 gone with paper at 1.
 */
using Xunit;

public class mission3Tests : Play {
	[Fact]
	public void Wave2AppearsOnceZom1To4AreGone () {
		Level ("level3", 1);
		Host.Command ("kill zom1");
		Host.Command ("kill zom2");
		Host.Command ("kill zom3");
		Host.Run (0.1f);
		Assert.False (Active ("wave2"));
		Host.Command ("kill zom4");
		Host.Run (0.1f);
		Assert.True (Active ("wave2"));
	}

	[Fact]
	public void WinUnlocksModeThree () {
		AssertWinUnlocks ("level3", new[] { "zom16", "zom17" }, 1, "mission3lock", 3);
	}
}
