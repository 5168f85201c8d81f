// Stand-in for the game's ad manager, an ad service that is not rebuilt: it shows no ad and writes
// one line naming each call.
public class AdsManager {
	public static AdsManager Instance { get; } = new AdsManager ();

	public void HideBanner () { Log ("HideBanner"); }
	public void ShowAdmobUnity () { Log ("ShowAdmobUnity"); }
	public void ShowUnityAdmobApplovinStartappHeyzab () { Log ("ShowUnityAdmobApplovinStartappHeyzab"); }
	public void ShowHeyzappadmobunityApplovinStartapp () { Log ("ShowHeyzappadmobunityApplovinStartapp"); }
	public void ShowAppLovinStartappadmob () { Log ("ShowAppLovinStartappadmob"); }
	public void ShowUnityHeyzappApplovinAdmobStartapp () { Log ("ShowUnityHeyzappApplovinAdmobStartapp"); }

	static void Log (string call) {
		System.Console.WriteLine ("ad: " + call + " (no ad shown)");
	}
}
