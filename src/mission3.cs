/*
 * Runs a two-wave mission scene. Start resets the per-run PlayerPrefs keys, turns on the zombie
 * group or the timed spawning picked by selectionLevel.currentlvl, and places the player. Each
 * frame, Update checks for escape, copies the player's hit points onto the slider, and turns on
 * wave2 once the first four zombies are destroyed. It shows the win panel when zom16 and zom17 are
 * gone and "paper" equals 1. A 120-second countdown schedules Failedads when it runs out, and the
 * button handlers pause, resume, restart or leave using the same "showpoints" and Time.timeScale
 * changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class mission3 : MonoBehaviour {

	/// <summary>
	/// Assigned in Start, so it stays null until this object's Start has run.
	/// </summary>
	public static mission3 instance;
	public float spawnTime = 3f; 
	public float health_packspawnTime = 3f;

	public GameObject zom1 , zom2 , zom3 , zom4 , zom16 , zom17, wave2;
	public GameObject gameplay;
	public GameObject gameControls;
	public GameObject[] zombies;
	public GameObject[] playerposition;
	public GameObject player;
	public Transform[] spawnPoints;
	public GameObject enemy; 
	public GameObject healthpack;
	public GameObject winpanel;
	public GameObject pausebutton , pausepanel;
	public Slider healthslider;
	public GameObject paper , finalzombie;
	public Text text;
	public Rect stringToEditA;
	public GUIStyle lbladd;


	public float screenWidth = 1280; // значение необходимой ширины. Можно указать любое
	public float screenHeight = 800; 
	public float timer = 120;

	// Use this for initialization

	void Start () {
		
		AdsManager.Instance.HideBanner ();
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		instance = this;
		paper.SetActive (true);
		PlayerPrefs.SetInt ("showpoints", 0);
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		// "zombie3" guards the one-time wave2 activation. It is zeroed with the other keys because
		// PlayerPrefs keep values from earlier runs.
		PlayerPrefs.SetInt ("zombie3",0);
		PlayerPrefs.SetInt ("paper",0);
		PlayerPrefs.SetInt ("hide" , 0);
		PlayerPrefs.SetInt ("hide2" , 0);
		PlayerPrefs.SetInt ("points" , 0);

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
		// Level 5 alone uses repeating spawns: an enemy every spawnTime seconds and a health pack
		// every health_packspawnTime seconds, each first firing after one interval.
		if (selectionLevel.currentlvl == 5)
		{
			InvokeRepeating("Spawn" , spawnTime , spawnTime);
			InvokeRepeating("Spawn1" , health_packspawnTime , health_packspawnTime);
			paper.SetActive (false);
		}
		// Level 1 maps to playerposition[0] and level 5 to playerposition[4], so the array needs
		// at least five entries for every level to work.
		player.transform.position = playerposition [selectionLevel.currentlvl - 1].transform.position;
	}



void Spawn()
	{
		if (FPSPlayer.instance.hitPoints <= 0) 
		{
			FPSPlayer.instance.losepanel.SetActive (true);
			CancelInvoke ();

		}
		// Random.Range(int, int) excludes its upper bound, so when spawnPoints is not empty the
		// index always falls inside the array.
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
			// Stretches the GUI from the 1280x800 design size. A 640x400 screen gives rx = ry =
			// 0.5, which halves the drawn size and position of stringToEditA.
			GUI.matrix = Matrix4x4.TRS (new Vector3 (1, 1, 1), Quaternion.identity, new Vector3 (rx, ry, 1));
			GUI.Label (stringToEditA, ":" + PlayerPrefs.GetInt ("points"), lbladd);
		}


	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape) && winpanel.activeSelf == false && FPSPlayer.instance.losepanel.activeSelf == false) {
			paused ();
		}


		// Destroyed objects compare equal to null in Unity, so this runs after zom1 to zom4 are
		// killed. Setting "zombie3" to 1 keeps it from running again.
		if (PlayerPrefs.GetInt ("zombie3") == 0 && zom1 == null && zom2 == null && zom3 == null && zom4 == null ) 
		{
			wave2.SetActive (true);
			PlayerPrefs.SetInt ("zombie3" ,1);
			Debug.Log ("i am in the wave2");
                  
        }

       
        healthslider.value = FPSPlayer.instance.hitPoints/ 80;

		// Only zom16, zom17 and a "paper" value of 1 decide the win. The activeSelf check makes
		// the ad, the freeze and the unlock run once instead of every frame.
		if (zom16 == null && zom17 == null && PlayerPrefs.GetInt ("paper") == 1 && winpanel.activeSelf == false) 
		{
			AdsManager.Instance.ShowUnityAdmobApplovinStartappHeyzab ();
			PlayerPrefs.SetInt ("showpoints" , 1);
			winpanel.SetActive (true);
			gameControls.SetActive (false);
			gameplay.SetActive (false);
			Time.timeScale = 0;
			// Unlocks the current level under keys "mission3lock1" to "mission3lock5", chosen by
			// currentlvl.
			if (selectionLevel.currentlvl == 1)
			{
				PlayerPrefs.SetInt ("mission3lock1" , 1);
			}
			if (selectionLevel.currentlvl == 2)
			{
				PlayerPrefs.SetInt ("mission3lock2" , 1);
			}
			if (selectionLevel.currentlvl == 3)
			{
				PlayerPrefs.SetInt ("mission3lock3" , 1);
			}
			if (selectionLevel.currentlvl == 4)
			{
				PlayerPrefs.SetInt ("mission3lock4" , 1);
			}
			if (selectionLevel.currentlvl == 5)
			{
				PlayerPrefs.SetInt ("mission3lock5" , 1);
			}

		}
		// The block stops running once timer is negative, so Failedads is usually scheduled on one
		// frame only, 0.75 seconds after the countdown hits zero.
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
		// Adds this run's score to the saved total before loading the splash scene.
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
		PlayerPrefs.SetInt ("showpoints", 1);
	
		pausepanel.SetActive (true);
		gameControls.SetActive (false);
		gameplay.SetActive (false);
		Time.timeScale = 0;
	}
}
