/*
 * Checks the level select: the thirty locks read from prefs, the six mode panels, the level
 * buttons and back.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class selectionLevelTests : Play {
	[Fact]
	public void HidesEachLockWhoseKeyReadsOne () {
		// Lock n of mode m hides when keys[m - 1] + n reads 1; prefs are emptied each time so that
		// just one lock can be unlocked.
		string[] keys = { "levelComplete", "mode", "mission3lock", "mission4lock", "mission5lock", "mission6lock" };
		for (int mode = 1; mode <= 6; mode++) {
			for (int n = 1; n <= 5; n++) {
				PlayerPrefs.DeleteAll ();
				PlayerPrefs.SetInt (keys[mode - 1] + n, 1);
				Host.Command ("load mymainmenu");
				Host.Run (0.1f);
				AssertOnlyUnlocked (mode, n);
			}
		}
	}

	[Fact]
	public void ModeButtonsOpenAndBackButtonsCloseTheirPanel () {
		string[] closers = { "backmode", "backmode1", "backmode2", "backmode3", "backmode4", "backmode5" };
		Host.Command ("load mymainmenu");
		for (int i = 0; i < 6; i++) {
			Host.Command ("click mode" + (i + 1));
			Assert.Equal (Enumerable.Range (0, 6).Select (j => j == i), Get<GameObject[]> ("modes").Select (m => m.activeSelf));
			Host.Command ("click " + closers[i]);
			Assert.All (Get<GameObject[]> ("modes"), m => Assert.False (m.activeSelf));
		}
	}

	[Fact]
	public void LevelButtonsStoreTheDifficultyShowAnAdAndLoadTheirLevel () {
		var stdout = Console.Out;
		for (int mode = 1; mode <= 6; mode++) {
			Host.Command ("load mymainmenu");
			var output = new StringWriter ();
			Console.SetOut (output);
			// Mode 1's button has no number, and the difficulty runs 2, 3, 4, 5, 1, 2; stdout is
			// swapped only around the click to catch the ad stub's line.
			Host.Command ("click levelpannel" + (mode == 1 ? "" : "" + mode) + " " + (mode % 5 + 1));
			Console.SetOut (stdout);
			Assert.Equal ("level" + mode, Application.loadedLevelName);
			Assert.Equal (mode % 5 + 1, selectionLevel.currentlvl);
			// Every level button but mode 4's shows that ad.
			Assert.Equal (mode != 4, output.ToString ().Contains ("ShowAdmobUnity"));
		}
	}

	[Fact]
	public void BackLoadsMainMenu () {
		Host.Command ("load mymainmenu");
		Host.Command ("click back");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}
}
