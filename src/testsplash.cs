using UnityEngine;

/// <summary>
/// Splash screen that switches to the main menu after a fixed delay.
/// </summary>
public class testsplash : MonoBehaviour {

	// Use this for initialization
	void Start () {

		Time.timeScale =1;
		// Invoke takes seconds of scaled time, which is why the scale is set to 1 first.
		Invoke ("levelload", 5);
		
	}

	public void levelload(){

		Application.LoadLevel("MainMenu");
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
