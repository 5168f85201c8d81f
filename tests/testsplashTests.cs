/*
 * Checks that the splash loads MainMenu once five seconds have played, and not at 4.9.
 */
using UnityEngine;
using Xunit;

public class testsplashTests : Play {
	[Fact]
	public void LoadsMainMenuAfterFiveSecondsNotBefore () {
		Host.Run (4.9f);
		Assert.Equal ("splash", Application.loadedLevelName);
		Host.Run (0.1f);
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}
}
