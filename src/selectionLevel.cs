/*
 * Drives a level-selection screen made of six mode panels, each with five lock overlays. On start
 * it resets the time scale and hides each lock whose saved PlayerPrefs flag equals 1. Button
 * handlers open or close a mode panel by index in modes. The levelpannel methods store the chosen
 * level in the static currentlvl and then load that mode's scene.
 */
using UnityEngine;

public class selectionLevel : MonoBehaviour {
	/// <summary>
	/// Lock overlays for the first mode's levels. Start indexes 0 to 4 in each lock array, so every
	/// array needs at least five entries or Start throws.
	/// </summary>
	public GameObject[] mode1locks;
	public GameObject[] mode2locks;
	public GameObject[] mode3locks;
	public GameObject[] mode4locks;
	public GameObject[] mode5locks;
	public GameObject[] mode6locks;
	/// <summary>
	/// Level number set by the last levelpannel call; being static, it keeps its value through the
	/// scene load that follows.
	/// </summary>
	public static int currentlvl;
	public static int currentlvl2;


	/// <summary>
	/// Six mode panels. modes[0] is closed by backmode, and modes[i] by backmode{i} for i from 1 to
	/// 5.
	/// </summary>
	public GameObject[] modes;

	// Use this for initialization
	void Start () {
		
		// Restores normal speed in case an earlier scene left time paused or scaled.
		Time.timeScale = 1;
		
		// GetInt returns 0 for a missing key, so a lock stays shown until its flag is saved as 1.
		if(PlayerPrefs.GetInt("levelComplete1") == 1){
			mode1locks[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("levelComplete2") == 1){
			mode1locks[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("levelComplete3") == 1){
			mode1locks[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("levelComplete4") == 1){
			mode1locks[3].SetActive(false);
		}
		if(PlayerPrefs.GetInt("levelComplete5") == 1){
			mode1locks[4].SetActive(false);
		}

		// The second mode's locks read keys mode1 to mode5 instead of the levelComplete keys.
		if(PlayerPrefs.GetInt("mode1") == 1){
			mode2locks[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("mode2") == 1){
			mode2locks[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("mode3") == 1){
			mode2locks[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("mode4") == 1){
			mode2locks[3].SetActive(false);
		}
		if(PlayerPrefs.GetInt("mode5") == 1){
			mode2locks[4].SetActive(false);
		}


		// Modes three to six share one pattern: key missionNlockK hides lock K-1 of mode N.
		if(PlayerPrefs.GetInt("mission3lock1") == 1){
			mode3locks[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("mission3lock2") == 1){
			mode3locks[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("mission3lock3") == 1){
			mode3locks[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("mission3lock4") == 1){
			mode3locks[3].SetActive(false);
		}
		if(PlayerPrefs.GetInt("mission3lock5") == 1){
			mode3locks[4].SetActive(false);
		}

		if(PlayerPrefs.GetInt("mission4lock1") == 1){
			mode4locks[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("mission4lock2") == 1){
			mode4locks[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("mission4lock3") == 1){
			mode4locks[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("mission4lock4") == 1){
			mode4locks[3].SetActive(false);
		}
		if(PlayerPrefs.GetInt("mission4lock5") == 1){
			mode4locks[4].SetActive(false);
		}


		if(PlayerPrefs.GetInt("mission5lock1") == 1){
			mode5locks[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("mission5lock2") == 1){
			mode5locks[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("mission5lock3") == 1){
			mode5locks[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("mission5lock4") == 1){
			mode5locks[3].SetActive(false);
		}
		if(PlayerPrefs.GetInt("mission5lock5") == 1){
			mode5locks[4].SetActive(false);
		}



		if(PlayerPrefs.GetInt("mission6lock1") == 1){
			mode6locks[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("mission6lock2") == 1){
			mode6locks[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("mission6lock3") == 1){
			mode6locks[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("mission6lock4") == 1){
			mode6locks[3].SetActive(false);
		}
		if(PlayerPrefs.GetInt("mission6lock5") == 1){
			mode6locks[4].SetActive(false);
		}

	}

	public void back(){
		if(PlayerPrefs.GetInt("removeads") == 0){
		}
		// Loads the scene by name, so MainMenu must be in the build settings.
		Application.LoadLevel("MainMenu");
		
	}

	public void backmode(){
		if(PlayerPrefs.GetInt("removeads") == 0){
		}
		// backmode1 to backmode5 close modes[1] to modes[5] the same way.
		modes[0].SetActive(false);
		
	}
	
	public void backmode1(){
		if(PlayerPrefs.GetInt("removeads") == 0){
		}
		modes[1].SetActive(false);
		
	}
	
	public void backmode2(){
		if(PlayerPrefs.GetInt("removeads") == 0){
		}
		modes[2].SetActive(false);
		
	}
	public void backmode3(){
		if(PlayerPrefs.GetInt("removeads") == 0){
		}
		modes[3].SetActive(false);
		
	}
	public void backmode4(){
		if(PlayerPrefs.GetInt("removeads") == 0){
		}
		modes[4].SetActive(false);
		
	}
	public void backmode5(){
		if(PlayerPrefs.GetInt("removeads") == 0){
		}
		modes[5].SetActive(false);
		
	}
	// Update is called once per frame
	void Update () {
		
		
	}

	public void mode1(){
		
		// Other open panels stay open; mode2 to mode6 open modes[1] to modes[5].
		modes[0].SetActive(true);

	}

	public void mode2(){
		
		modes[1].SetActive(true);
		
	}

	public void mode3(){
		
		modes[2].SetActive(true);
		
	}
	public void mode4(){
		
		modes[3].SetActive(true);
		
	}
	public void mode5(){
		
		modes[4].SetActive(true);
		
	}
	public void mode6(){
		
		modes[5].SetActive(true);
		
	}
	
	/// <summary>
	/// Stores and logs the level, shows an ad through AdsManager.Instance, then loads level1. For
	/// example, levelpannel(3) leaves currentlvl at 3 when level1 starts.
	/// </summary>
	public void levelpannel(int levels){
		
		currentlvl = levels;
		print (currentlvl);
		AdsManager.Instance.ShowAdmobUnity ();
		Application.LoadLevel("level1");

	}
	public void levelpannel2(int levels){
		
		currentlvl = levels;
		print (currentlvl);
		AdsManager.Instance.ShowAdmobUnity ();
		Application.LoadLevel("level2");
		
	}
	public void levelpannel3(int levels){
		
		currentlvl = levels;
		print (currentlvl);
		AdsManager.Instance.ShowAdmobUnity ();
		Application.LoadLevel("level3");
		
	}
	/// <summary>
	/// Works like the other levelpannel methods, but loads level4 without calling AdsManager.
	/// </summary>
	public void levelpannel4(int levels){
		
		currentlvl = levels;
		print (currentlvl);
		if(PlayerPrefs.GetInt("removeads") == 0){
		}
		Application.LoadLevel("level4");
		
	}
	public void levelpannel5(int levels){
		
		currentlvl = levels;
		print (currentlvl);
		AdsManager.Instance.ShowAdmobUnity ();
		Application.LoadLevel("level5");
		
	}
	public void levelpannel6(int levels){
		
		currentlvl = levels;
		print (currentlvl);
		AdsManager.Instance.ShowAdmobUnity ();
		Application.LoadLevel("level6");
		
	}
}
