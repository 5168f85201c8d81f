/*
 * Runs the rules that level2, level3 and level4 share, once per level, through Host's commands and
 * the fields Host.Build filled: Start's resets and placing, the survival spawns at difficulty 5,
 * the countdown, the health slider, the scaled points label, pausing, and the buttons that leave
 * the level.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// What mission2, mission3 and mission4 share, run with each.
/// </summary>
public class missionsTests : Play {
	[Theory, InlineData ("level2"), InlineData ("level3"), InlineData ("level4")]
	public void StartResetsFlagsWakesTheGroupAndPlacesThePlayer (string level) {
		for (int n = 1; n <= 4; n++) {
			Host.Command ("pref paper 2");
			Host.Command ("pref points 9");
			Level (level, n);
			Assert.Equal (0, PlayerPrefs.GetInt ("paper") + PlayerPrefs.GetInt ("points"));
			var zombies = Get<GameObject[]> ("zombies");
			// Only group n - 1 of the four wakes, and the player lands on playerposition[n - 1],
			// which Host.Build put at x = 10 * n.
			for (int i = 0; i < 4; i++) Assert.Equal (i == n - 1, zombies[i].activeSelf);
			Assert.Equal (Get<GameObject[]> ("playerposition")[n - 1].transform.position, Get<GameObject> ("player").transform.position);
		}
	}

	[Theory, InlineData ("level2"), InlineData ("level3"), InlineData ("level4")]
	public void SurvivalSpawnsEveryThreeSecondsUntilThePlayerDies (string level) {
		Level (level, 5);
		Assert.All (Get<GameObject[]> ("zombies"), z => Assert.False (z.activeSelf));
		Assert.False (Active ("paper"));
		// Level has already played one frame, so 2.8 s more stops one frame short of three
		// seconds; the next frame spawns the first enemy and health pack.
		Host.Run (2.8f);
		Assert.Empty (All ("enemy(Clone)"));
		Host.Run (0.1f);
		Assert.Single (All ("healthpack(Clone)"));
		Assert.Contains (Assert.Single (All ("enemy(Clone)")).transform.position, Get<Transform[]> ("spawnPoints").Select (t => t.position));
		Host.Command ("hp 0");
		// Once the player is dead, the enemy count taken here must not change over two more spawn
		// periods, and the health pack stays single.
		Host.Run (3);
		Assert.True (FPSPlayer.instance.losepanel.activeSelf);
		int enemies = All ("enemy(Clone)").Length;
		Host.Run (6);
		Assert.Equal (enemies, All ("enemy(Clone)").Length);
		Assert.Single (All ("healthpack(Clone)"));
	}

	[Theory, InlineData ("level2"), InlineData ("level3"), InlineData ("level4")]
	public void CountdownHoldsWhilePausedAndLoses075SecondsAfterZero (string level) {
		Level (level, 1);
		Host.Run (59.9f);
		Assert.Equal ("60", Get<Text> ("text").text);
		Host.Command ("click paused");
		Host.Run (10);
		Assert.Equal ("60", Get<Text> ("text").text);
		Host.Command ("click resumed");
		// Counting one a second, the 60 left reaches zero 60 s after resuming; 60.6 s is 0.6 s
		// past it, short of 0.75 s, and 0.3 s more passes it.
		Host.Run (60.6f);
		Assert.False (FPSPlayer.instance.losepanel.activeSelf);
		Host.Run (0.3f);
		Assert.True (FPSPlayer.instance.losepanel.activeSelf);
		Assert.False (Active ("gameControls"));
		Assert.Equal (0, Time.timeScale);
	}

	[Theory, InlineData ("level2"), InlineData ("level3"), InlineData ("level4")]
	public void SliderShowsHitPointsOver80 (string level) {
		Level (level, 1);
		Host.Command ("hp 20");
		Host.Run (0.1f);
		// 20 / 80 = 0.25 once a frame has run.
		Assert.Equal (0.25f, Get<Slider> ("healthslider").value);
	}

	[Theory, InlineData ("level2"), InlineData ("level3"), InlineData ("level4")]
	public void PointsLabelIsScaledFrom1280x800AndGoneWhilePaused (string level) {
		// The screen is put back before the asserts so a failing assert can't leave later tests at
		// this size; 2560 / 1280 = 2 and 1200 / 800 = 1.5.
		Screen.width = 2560;
		Screen.height = 1200;
		Level (level, 1);
		Host.Command ("pref points 7");
		Host.Run (0.1f);
		Screen.width = 1280;
		Screen.height = 800;
		Assert.Equal (":7", GUI.drawn);
		Assert.Equal (new[] { 2f, 1.5f }, new[] { GUI.matrix.m00, GUI.matrix.m11 });
		Host.Command ("click paused");
		Host.Run (0.1f);
		Assert.Equal ("", GUI.drawn);
	}

	[Theory, InlineData ("level2"), InlineData ("level3"), InlineData ("level4")]
	public void EscapePausesAndResumedUndoes (string level) {
		Level (level, 1);
		Host.Command ("key Escape");
		Host.Run (0.1f);
		Assert.True (Active ("pausepanel"));
		Assert.False (Active ("gameControls") || Active ("gameplay"));
		Assert.Equal (0, Time.timeScale);
		Host.Command ("click resumed");
		// No frame runs before these asserts, so resumed takes effect inside the click itself.
		Assert.False (Active ("pausepanel"));
		Assert.True (Active ("gameControls") && Active ("gameplay"));
		Assert.Equal (1, Time.timeScale);
	}

	[Theory, InlineData ("level2", "restartt"), InlineData ("level3", "restartt"), InlineData ("level4", "restart")]
	public void HomeAndNextBankPointsRestartReloadsWithout (string level, string restart) {
		Host.Command ("pref totalpoints 10");
		foreach (var (button, scene) in new[] { ("home", "splash"), ("nextt", "mymainmenu"), (restart, level) }) {
			Level (level, 1);
			Host.Command ("pref points 5");
			Host.Command ("click paused");
			Host.Command ("click " + button);
			Assert.Equal (scene, Application.loadedLevelName);
		}
		// 10 plus 5 from home and 5 from nextt; restart banks nothing, and 1 s on its reloaded
		// level reads 119, so time runs again after a restart made while paused.
		Assert.Equal (20, PlayerPrefs.GetInt ("totalpoints"));
		Host.Run (1);
		Assert.Equal ("119", Get<Text> ("text").text);
	}
}
