/*
 * Runs a three-stage mission scene. Start zeroes the per-run PlayerPrefs keys, starts the zombie
 * group or the level-5 spawning picked by selectionLevel.currentlvl, and moves the player. Update
 * watches the escape key, updates the health slider, turns on wave2 after zom1 to zom5 are
 * destroyed and wave3 once zom10w is gone. It shows the win panel when zom11, zom16 and zom17 are
 * destroyed and "paper" equals 1. A 120-second timer leads to Failedads, and the button handlers
 * manage pause, resume, restart and scene exits through "showpoints" and Time.timeScale.
 */
using UnityEngine;
using UnityEngine.UI;

public class mission4 : MonoBehaviour {


	public float spawnTime = 3f; 
	public float health_packspawnTime = 3f;
	public GameObject zom1 , zom2 , zom3 , zom4 , zom5 , zom10w , zom11, zom16, zom17, wave2, wave3;
	public GameObject winpanel;
	public GameObject pausebutton , pausepanel;
	public GameObject paper;
	public Rect stringToEditA;
	public GUIStyle lbladd;
	public GameObject gameplay;
	public GameObject gameControls;
	public GameObject[] zombies;
	public GameObject[] playerposition;
	public GameObject player;
	public Transform[] spawnPoints;
	public GameObject enemy; 
	public GameObject healthpack;
	public Slider healthslider;
	public Text text;
	public float screenWidth = 1280; // значение необходимой ширины. Можно указать любое
	public float screenHeight = 800; 
	public float timer = 120;

	void Start () {
		AdsManager.Instance.HideBanner ();
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		paper.SetActive (true);
		PlayerPrefs.SetInt ("showpoints", 0);
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		// These resets matter because PlayerPrefs persist: a "zombie3" left at 1 from a previous
		// run would block wave2 from ever appearing.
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
		// Level 5 skips the pre-placed groups and uses InvokeRepeating for enemies and health
		// packs, hiding the paper.
		if (selectionLevel.currentlvl == 5)
		{
			InvokeRepeating("Spawn" , spawnTime , spawnTime);
			InvokeRepeating("Spawn1" , health_packspawnTime , health_packspawnTime);
			paper.SetActive (false);
		}
		// currentlvl counts from 1, so level 4 places the player at playerposition[3].
		player.transform.position = playerposition [selectionLevel.currentlvl - 1].transform.position;

	}
	void Spawn()
	{
		if (FPSPlayer.instance.hitPoints <= 0) 
		{
			FPSPlayer.instance.losepanel.SetActive (true);
			CancelInvoke ();

		}
		// The upper bound is exclusive, so with three spawn points the index is 0, 1 or 2.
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
			// Maps the 1280x800 layout onto the real screen. At 2560x1600 both factors are 2,
			// doubling the label's rect and font scale.
			GUI.matrix = Matrix4x4.TRS (new Vector3 (1, 1, 1), Quaternion.identity, new Vector3 (rx, ry, 1));
			GUI.Label (stringToEditA, ":" + PlayerPrefs.GetInt ("points"), lbladd);
		}

	}

	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Escape) && winpanel.activeSelf == false && FPSPlayer.instance.losepanel.activeSelf == false) {
			paused ();
		}
		healthslider.value = FPSPlayer.instance.hitPoints / 80;

		// Needs all five early zombies destroyed (Unity treats destroyed objects as null).
		// "zombie3" then becomes 1 so wave2 is enabled once.
		if (PlayerPrefs.GetInt ("zombie3") == 0 && zom1 == null && zom2 == null && zom3 == null && zom4 == null && zom5 == null  )
		{
			wave2.SetActive (true);
			PlayerPrefs.SetInt ("zombie3" ,1);
			Debug.Log ("i am in the wave2");

		}

		// No flag guards this, so SetActive(true) is called again every frame after zom10w is
		// destroyed. It only changes state on the first call.
		if (zom10w == null)
		{
			wave3.SetActive (true);
		}
		// The win panel check keeps the ad and the unlock write from repeating each frame once the
		// win has been reached.
		if (zom11 == null && zom16 == null && zom17 == null && PlayerPrefs.GetInt ("paper") == 1 && winpanel.activeSelf == false)
		{
			AdsManager.Instance.ShowUnityAdmobApplovinStartappHeyzab ();
			PlayerPrefs.SetInt ("showpoints", 1);
			winpanel.SetActive (true);
			gameControls.SetActive (false);
			gameplay.SetActive (false);
			Time.timeScale = 0;
			// Stores completion as "mission4lock1" to "mission4lock5", according to currentlvl.
			if (selectionLevel.currentlvl == 1)
			{
				PlayerPrefs.SetInt ("mission4lock1" , 1);
			}
			if (selectionLevel.currentlvl == 2)
			{
				PlayerPrefs.SetInt ("mission4lock2" , 1);
			}
			if (selectionLevel.currentlvl == 3)
			{
				PlayerPrefs.SetInt ("mission4lock3" , 1);
			}
			if (selectionLevel.currentlvl == 4)
			{
				PlayerPrefs.SetInt ("mission4lock4" , 1);
			}
			if (selectionLevel.currentlvl == 5)
			{
				PlayerPrefs.SetInt ("mission4lock5" , 1);
			}

		}
		// On the frame the countdown first reaches zero or below, Failedads is queued 0.75 seconds
		// later. The negative timer then skips this block on later frames.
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
		// "points" is added to "totalpoints" here and in nextt, but not in restart.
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
	public void restart()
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
		// "showpoints" set to 1 makes OnGUI skip the score label until resumed resets it.
		PlayerPrefs.SetInt ("showpoints", 1);
	
		pausepanel.SetActive (true);
		gameControls.SetActive (false);
		gameplay.SetActive (false);
		Time.timeScale = 0;
	}
}
