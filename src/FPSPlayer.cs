using UnityEngine;

/// <summary>
/// The player: its health, which enemies lower and the levels' slider shows as hitPoints / 80, and
/// the panels that the levels' lose screen turns on and off.
/// </summary>
public class FPSPlayer : MonoBehaviour {

	public static FPSPlayer instance;
	public float hitPoints = 80;
	public GameObject losepanel;
	public GameObject gameControls;
	public GameObject gameplay;

	// Use this for initialization
	void Start () {
		instance = this;
	}
}
