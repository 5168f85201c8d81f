/*
 * Checks level4: wave2 turns on once zom1 to zom5 are destroyed and wave3 once zom10w is, and the
 * win needs zom11, zom16 and zom17 gone with paper at 1.
 */
using Xunit;

public class mission4Tests : Play {
	[Fact]
	public void Wave2OnceZom1To5AreGoneAndWave3OnceZom10wIs () {
		Level ("level4", 1);
		foreach (var zombie in new[] { "zom1", "zom2", "zom3", "zom4" }) Host.Command ("kill " + zombie);
		Host.Run (0.1f);
		Assert.False (Active ("wave2"));
		Host.Command ("kill zom5");
		Host.Run (0.1f);
		Assert.True (Active ("wave2"));
		Assert.False (Active ("wave3"));
		Host.Command ("kill zom10w");
		Host.Run (0.1f);
		Assert.True (Active ("wave3"));
	}

	[Fact]
	public void WinUnlocksModeFour () {
		AssertWinUnlocks ("level4", new[] { "zom11", "zom16", "zom17" }, 1, "mission4lock", 4);
	}
}
