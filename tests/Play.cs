using UnityEngine;
using Xunit;

// The stand-in's state is static (PlayerPrefs, Time.timeScale, the scene), so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh load of the example's splash, with PlayerPrefs emptied and
/// timeScale 1.
/// </summary>
public abstract class Play {
	protected Play () {
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Host.Begin ();
	}
}
