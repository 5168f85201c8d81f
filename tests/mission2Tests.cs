/*
 * Checks level2's own rules: the hide and hide2 prefs turn on zom8 and zom11 and read 0
 * afterwards, door1 and door2 stay active until zom8 is destroyed, and the win needs the ten
 * counted zombies gone with paper at 2.
 */
using UnityEngine;
using Xunit;

public class mission2Tests : Play {
	static readonly string[] counted = { "zom1", "zom2", "zom3", "zom4", "zom5", "zom7", "zom8", "zom10", "zom11", "zom12" };

	[Fact]
	public void HideRevealsOnceAndDoorsOpenOnceZom8IsGone () {
		Level ("level2", 1);
		Host.Command ("pref hide 1");
		Host.Command ("pref hide2 1");
		Host.Run (0.1f);
		Assert.True (Active ("zom8"));
		Assert.True (Active ("zom11"));
		Assert.Equal (0, PlayerPrefs.GetInt ("hide") + PlayerPrefs.GetInt ("hide2"));
		Assert.True (Active ("door1"));
		Host.Command ("kill zom8");
		Host.Run (0.1f);
		Assert.False (Active ("door1"));
		Assert.False (Active ("door2"));
	}

	[Fact]
	public void DoorsOpenAgainAfterRestart () {
		Level ("level2", 1);
		Host.Command ("kill zom8");
		Host.Run (0.1f);
		// restartt reloads level2, so the new door1 stays active until the new zom8 is destroyed.
		Host.Command ("click restartt");
		Host.Run (0.1f);
		Assert.True (Active ("door1"));
		Host.Command ("kill zom8");
		Host.Run (0.1f);
		Assert.False (Active ("door1"));
	}

	[Fact]
	public void WinUnlocksModeTwo () {
		AssertWinUnlocks ("level2", counted, 2, "mode", 2);
	}

	[Fact]
	public void NotWonWhileACountedZombieLivesOrPaperIsOne () {
		foreach (var spared in counted) {
			Level ("level2", 1);
			// Sparing each zombie in turn shows that any one left alive holds the win off.
			foreach (var zombie in counted) if (zombie != spared) Host.Command ("kill " + zombie);
			Host.Command ("pref paper 2");
			Host.Run (0.1f);
			Assert.False (Active ("winpanel"), spared);
		}
		// The last spared zombie goes too, but paper 1 still keeps the win panel off.
		Host.Command ("kill zom12");
		Host.Command ("pref paper 1");
		Host.Run (0.1f);
		Assert.False (Active ("winpanel"));
	}
}
