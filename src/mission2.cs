/*
 * Runs one mission scene. Start resets the per-run PlayerPrefs keys, turns on the zombie group or
 * the timed spawning chosen by selectionLevel.currentlvl, and moves the player to that level's
 * start point. Each frame, Update checks for the escape key, fills the health slider, opens the
 * doors once zom8 is gone, tests the win condition and counts a 120-second timer down towards the
 * lose screen. PlayerPrefs integers act as shared flags, and "showpoints" decides whether OnGUI
 * draws the score. The button handlers pause, resume, restart or leave the scene, and the win,
 * pause and lose paths freeze play by setting Time.timeScale to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class mission2 : MonoBehaviour {

	public float spawnTime = 3f; 
	public float health_packspawnTime = 3f;

	public GameObject zom1 , zom2 , zom3 , zom4 , zom5 , zom6 , zom7 , zom8 , zom9 , zom10 , zom11 , zom12;
	public GameObject gameplay;
	public GameObject gameControls;
	public GameObject[] zombies;
	public GameObject winpanel;
	public GameObject pausebutton , pausepanel;
	public GameObject player;
	public GameObject[] playerposition;
	public Rect stringToEditA;
	public GUIStyle lbladd;
	public GameObject enemy; 
	public Transform[] spawnPoints;
	public GameObject healthpack;
	public Slider healthslider;
	public GameObject paper;
	public GameObject door1 , door2;
	public Text text;

	public float screenWidth = 1280; // значение необходимой ширины. Можно указать любое
	public float screenHeight = 800; 

	public float timer = 120;


	// Use this for initialization
	void Start () {
		AdsManager.Instance.HideBanner ();
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		paper.SetActive (true);
		// PlayerPrefs keep their values between sessions, so these keys are zeroed here to stop
		// flags and score from an earlier run carrying into this one.
		PlayerPrefs.SetInt ("showpoints", 0);
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		PlayerPrefs.SetInt ("zombie2",0);
		PlayerPrefs.SetInt ("paper",0);
		PlayerPrefs.SetInt ("hide" , 0);
		PlayerPrefs.SetInt ("points" , 0);

		// Levels 1 to 4 each enable one pre-placed group from zombies, so the array needs at least
		// four entries. Level 5 enables no group; it spawns enemies and health packs on repeat and
		// hides the paper.
		if (selectionLevel.currentlvl == 1)
		{
			zombies[0].SetActive (true);

		
		

		}
		if (selectionLevel.currentlvl == 2)
		{
			zombies [1].SetActive (true);


		}
		if (selectionLevel.currentlvl == 3)
		{
			zombies [2].SetActive (true);

	}
		if (selectionLevel.currentlvl == 4)
		{
			zombies [3].SetActive (true);

		}
		if (selectionLevel.currentlvl == 5)
		{
			InvokeRepeating("Spawn" , spawnTime , spawnTime);
			InvokeRepeating("Spawn1" , health_packspawnTime , health_packspawnTime);
			paper.SetActive (false);
		}
		// currentlvl counts from 1, so level 3 reads playerposition[2]. playerposition therefore
		// needs one entry for each level reachable here.
		player.transform.position = playerposition [selectionLevel.currentlvl - 1].transform.position;

	}

	void Spawn()
	{
		if (FPSPlayer.instance.hitPoints <= 0) 
		{
			FPSPlayer.instance.losepanel.SetActive (true);
			CancelInvoke ();

		}
		// The int overload of Random.Range excludes its upper bound, so with four spawn points the
		// index is 0 to 3.
		int spawnPointIndex = Random.Range(0 , spawnPoints.Length);
		Instantiate(enemy ,spawnPoints[spawnPointIndex].position , spawnPoints[spawnPointIndex].rotation);
	}

	void Spawn1()
	{
		int spawnPointIndex = Random.Range(0 , spawnPoints.Length);
		Instantiate(healthpack ,spawnPoints[spawnPointIndex].position , spawnPoints[spawnPointIndex].rotation);
	}

	void OnGUI()
	{
		if (PlayerPrefs.GetInt ("showpoints") == 0) {
			float rx = Screen.width / screenWidth;
			float ry = Screen.height / screenHeight;
			// Scales the GUI from the 1280x800 design size to the real screen. On a 1920x1200
			// screen, rx and ry are both 1.5, so stringToEditA is drawn 1.5 times larger and
			// farther from the corner.
			GUI.matrix = Matrix4x4.TRS (new Vector3 (1, 1, 1), Quaternion.identity, new Vector3 (rx, ry, 1));
			GUI.Label (stringToEditA, ":" + PlayerPrefs.GetInt ("points"), lbladd);
		}
	}
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape) && winpanel.activeSelf == false && FPSPlayer.instance.losepanel.activeSelf == false) {
			paused ();
		}
		healthslider.value = FPSPlayer.instance.hitPoints / 80;

		// Unity makes a destroyed GameObject compare equal to null, so this fires once zom8 has
		// been killed. Setting "zombie2" to 1 makes the doors open a single time.
		if( zom8 == null && PlayerPrefs.GetInt ("zombie2") == 0)
		{
			door1.SetActive (false);
			door2.SetActive (false);
			PlayerPrefs.SetInt ("zombie2" ,1);
		}


		// The win needs these ten zombie fields destroyed, "paper" equal to 2, and the win panel
		// not yet shown. The panel test stops the ad and the unlock from repeating on every frame
		// after the win.
		if (zom1 == null && zom2 == null && zom3 == null && zom4 == null && zom5 == null && zom7 == null && zom8 == null && zom10 == null && zom11 == null && zom12 == null&& PlayerPrefs.GetInt ("paper") == 2 && winpanel.activeSelf == false) 
		{
			PlayerPrefs.SetInt ("showpoints" , 1);
		

			AdsManager.Instance.ShowUnityAdmobApplovinStartappHeyzab ();
			winpanel.SetActive (true);
			gameControls.SetActive (false);
			gameplay.SetActive (false);
			Time.timeScale = 0;
			// Records that the current level is complete, under keys "mode1" to "mode5" matching
			// currentlvl.
			if (selectionLevel.currentlvl == 1)
			{
				PlayerPrefs.SetInt ("mode1" , 1);
			}
			if (selectionLevel.currentlvl == 2)
			{
				PlayerPrefs.SetInt ("mode2" , 1);
			}
			if (selectionLevel.currentlvl == 3)
			{
				PlayerPrefs.SetInt ("mode3" , 1);
			}
			if (selectionLevel.currentlvl == 4)
			{
				PlayerPrefs.SetInt ("mode4" , 1);
			}
			if (selectionLevel.currentlvl == 5)
			{
				PlayerPrefs.SetInt ("mode5" , 1);
			}
		}

		// While "hide" or "hide2" holds 1, the matching zombie is shown and the flag is cleared,
		// so each request acts once.
		if (PlayerPrefs.GetInt ("hide") == 1) {
			zom8.SetActive (true);
			PlayerPrefs.SetInt ("hide", 0);
		}
		if (PlayerPrefs.GetInt ("hide2") == 1) {
			zom11.SetActive (true);
			PlayerPrefs.SetInt ("hide2", 0);
		}
		// The countdown runs while timer is zero or more. On the frame it first falls to zero or
		// below, Failedads is scheduled for 0.75 seconds later, and text shows the seconds left
		// rounded to whole numbers.
		if (timer >= 0)
		{
			timer -= Time.deltaTime;
			text.text = timer.ToString("F0");
			if(timer <= 0)
			{
				Invoke ("Failedads" , 0.75f);
			}
		}
	}
	public void Failedads()
	{
		AdsManager.Instance.ShowHeyzappadmobunityApplovinStartapp ();
		FPSPlayer.instance.gameControls.SetActive (false);
		FPSPlayer.instance.gameplay.SetActive (false);
		FPSPlayer.instance.losepanel.SetActive (true);
		Time.timeScale = 0;
	}

	public void home()
	{
		AdsManager.Instance.ShowAppLovinStartappadmob ();
		PlayerPrefs.SetInt ("showpoints", 0);
		// Adds this run's "points" to "totalpoints" before leaving. restartt does not do this, so
		// a restarted run's score is dropped when Start zeroes "points".
		PlayerPrefs.SetInt ("totalpoints" , PlayerPrefs.GetInt ("totalpoints") + PlayerPrefs.GetInt ("points"));
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		Application.LoadLevel ("splash");
	}

	public void nextt()
	{
		PlayerPrefs.SetInt ("showpoints", 0);
		PlayerPrefs.SetInt ("totalpoints" , PlayerPrefs.GetInt ("totalpoints") + PlayerPrefs.GetInt ("points"));
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		Application.LoadLevel ("mymainmenu");
	}
	public void restartt()
	{
		PlayerPrefs.SetInt ("showpoints", 0);
		Time.timeScale = 1f;
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		Application.LoadLevel (Application.loadedLevel);
	}
	public void resumed()
	{
		PlayerPrefs.SetInt ("showpoints", 0);
		Time.timeScale = 1f;
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		pausepanel.SetActive (false);
	}
	public void paused()
	{

		AdsManager.Instance.ShowUnityHeyzappApplovinAdmobStartapp ();
		// Setting "showpoints" to 1 hides the OnGUI score label while the pause panel is up.
		// resumed sets it back to 0.
		PlayerPrefs.SetInt ("showpoints", 1);
	
		pausepanel.SetActive (true);
		gameControls.SetActive (false);
		gameplay.SetActive (false);
		Time.timeScale = 0;
	}
}
