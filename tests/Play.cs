using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's state is static (PlayerPrefs, Time.timeScale, the scene), so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh load of the example's splash, with PlayerPrefs emptied and
/// timeScale 1, and goes on through the example's own commands.
/// </summary>
public abstract class Play {
	protected Play () {
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Host.Begin ();
	}

	/// <summary>
	/// Picks "levelN" at a difficulty on the level select, and plays its first frame.
	/// </summary>
	protected static void Level (string level, int difficulty) {
		Host.Command ("load mymainmenu");
		Host.Run (0.1f);
		Host.Command ("click levelpannel" + level.Substring (5) + " " + difficulty);
		Host.Run (0.1f);
	}

	protected static T Get<T> (string field) {
		return (T)Host.script.GetType ().GetField (field).GetValue (Host.script);
	}

	protected static bool Active (string field) {
		return Get<GameObject> (field).activeSelf;
	}

	protected static GameObject[] All (string name) {
		return Object.FindObjectsOfType<GameObject> (true).Where (o => o.name == name).ToArray ();
	}

	/// <summary>
	/// The level select shows every lock but lock n of mode unlocked.
	/// </summary>
	protected static void AssertOnlyUnlocked (int mode, int n) {
		for (int m = 1; m <= 6; m++) {
			var locks = Get<GameObject[]> ("mode" + m + "locks");
			for (int i = 0; i < 5; i++) Assert.Equal (m != mode || i != n - 1, locks[i].activeSelf);
		}
	}

	/// <summary>
	/// At each difficulty N the level is won once these zombies are gone and "paper" reads paper:
	/// win panel, controls hidden, time frozen, key + N set, and the level select then shows that
	/// lock of the mode, and no other, unlocked.
	/// </summary>
	protected static void AssertWinUnlocks (string level, string[] zombies, int paper, string key, int mode) {
		for (int n = 1; n <= 5; n++) {
			PlayerPrefs.DeleteAll ();
			Level (level, n);
			foreach (var zombie in zombies) Host.Command ("kill " + zombie);
			Host.Command ("pref paper " + paper);
			Host.Run (0.1f);
			Assert.True (Active ("winpanel"));
			Assert.False (Active ("gameControls"));
			Assert.Equal (0, Time.timeScale);
			Assert.Equal (1, PlayerPrefs.GetInt (key + n));
			Host.Command ("click nextt");
			Host.Run (0.1f);
			AssertOnlyUnlocked (mode, n);
		}
	}
}
