using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// The start: does Unity's part for the game's scripts and no more. It builds the scenes by name,
/// steps frames and passes on the clicks and keys typed on standard input, one command a line.
/// </summary>
public static class Host {

	/// <summary>
	/// The scene's own script, which click, kill and the tests reach; null in an empty scene.
	/// </summary>
	public static MonoBehaviour script;

	static readonly Dictionary<string, Type> scripts = new Dictionary<string, Type> {
		{ "splash", typeof (testsplash) }, { "mymainmenu", typeof (selectionLevel) },
		{ "level2", typeof (mission2) }, { "level3", typeof (mission3) }, { "level4", typeof (mission4) },
	};
	static readonly Dictionary<string, int> counts = new Dictionary<string, int> {
		{ "zombies", 4 }, { "playerposition", 5 }, { "spawnPoints", 3 }, { "modes", 6 },
	};
	static readonly string[] inactive = { "winpanel", "pausepanel", "wave2", "wave3", "enemy", "healthpack", "zombies", "modes" };

	public static void Main () {
		Begin ();
		string line;
		while ((line = Console.ReadLine ()) != null) Command (line);
	}

	public static void Begin () {
		Application.levels = new[] { "splash", "MainMenu", "mymainmenu", "level1", "level2", "level3", "level4", "level5", "level6" };
		Application.buildScene = Build;
		Application.LoadLevel ("splash");
	}

	/// <summary>
	/// S seconds of play, in frames of 0.1 s.
	/// </summary>
	public static void Run (float seconds) {
		for (int frame = (int)Math.Round (seconds / 0.1f); frame > 0; frame--) PlayerLoop.Step (0.1f);
	}

	public static void Command (string line) {
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		try {
			switch (words[0]) {
			case "run": Run (float.Parse (words[1], CultureInfo.InvariantCulture)); break;
			case "click": Click (words[1], words.Skip (2).Select (n => (object)int.Parse (n)).ToArray ()); break;
			case "key": Input.Press (Enum.Parse<KeyCode> (words[1])); break;
			case "kill": Kill (words[1]); break;
			case "pref": PlayerPrefs.SetInt (words[1], int.Parse (words[2])); break;
			case "hp":
				if (FPSPlayer.instance == null) Console.WriteLine ("error: no player in this scene");
				else FPSPlayer.instance.hitPoints = float.Parse (words[1], CultureInfo.InvariantCulture);
				break;
			case "load": Application.LoadLevel (words[1]); break;
			case "show": Show (); break;
			default: Console.WriteLine ("error: unknown command " + words[0]); break;
			}
		} catch (Exception e) {
			Console.WriteLine ("error: " + line + ": " + (e.InnerException ?? e).Message);
		}
	}

	static void Click (string name, object[] args) {
		var method = script?.GetType ().GetMethod (name);
		if (method == null) Console.WriteLine ("error: no method " + name + " in this scene");
		else method.Invoke (script, args);
	}

	/// <summary>
	/// Destroys the object in a field of the scene's script, as the player's weapon would.
	/// </summary>
	static void Kill (string name) {
		if (script?.GetType ().GetField (name)?.GetValue (script) is Object target) Object.Destroy (target);
		else Console.WriteLine ("error: no object in field " + name);
	}

	static void Show () {
		Console.WriteLine ("scene " + Application.loadedLevelName + ", timeScale " + Time.timeScale);
		foreach (var shown in Object.FindObjectsOfType<GameObject> (true))
			Console.WriteLine ("  " + shown.name + (shown.activeSelf ? " active " : " inactive ") + shown.transform.position);
		foreach (var slider in Object.FindObjectsOfType<Slider> (true)) Console.WriteLine ("slider " + slider.value);
		foreach (var text in Object.FindObjectsOfType<Text> (true)) Console.WriteLine ("timer " + text.text);
		Console.WriteLine ("label \"" + GUI.drawn + "\" scaled " + GUI.matrix.m00 + " x " + GUI.matrix.m11);
		Console.WriteLine ("prefs " + string.Join (", ", PlayerPrefs.all.Select (p => p.Key + "=" + p.Value)));
	}

	/// <summary>
	/// Builds a scene by name: its script on an object of its own, and each GameObject,
	/// GameObject[], Transform[], Slider and Text field filled with new objects named after it.
	/// </summary>
	static void Build (string scene) {
		Console.WriteLine ("load " + scene);
		script = null;
		if (!scripts.TryGetValue (scene, out var type)) return;
		script = (MonoBehaviour)typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (type).Invoke (new GameObject (type.Name), null);
		foreach (var field in type.GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			bool active = !inactive.Contains (field.Name) && !(type == typeof (mission2) && (field.Name == "zom8" || field.Name == "zom11"));
			var many = Enumerable.Range (0, counts.TryGetValue (field.Name, out int count) ? count : 5)
				.Select (i => Make (field.Name + "[" + i + "]", active, 10 * (i + 1)));
			if (field.FieldType == typeof (GameObject) && field.Name != "player") field.SetValue (script, Make (field.Name, active, 0));
			else if (field.FieldType == typeof (GameObject[])) field.SetValue (script, many.ToArray ());
			else if (field.FieldType == typeof (Transform[])) field.SetValue (script, many.Select (o => o.transform).ToArray ());
			else if (field.FieldType == typeof (Slider)) field.SetValue (script, new GameObject (field.Name).AddComponent<Slider> ());
			else if (field.FieldType == typeof (Text)) field.SetValue (script, new GameObject (field.Name).AddComponent<Text> ());
		}
		var player = type.GetField ("player");
		if (player == null) return;
		var fps = new GameObject ("player").AddComponent<FPSPlayer> ();
		fps.gameControls = (GameObject)type.GetField ("gameControls").GetValue (script);
		fps.gameplay = (GameObject)type.GetField ("gameplay").GetValue (script);
		fps.losepanel = Make ("losepanel", false, 0);
		player.SetValue (script, fps.gameObject);
	}

	static GameObject Make (string name, bool active, float x) {
		var made = new GameObject (name);
		made.SetActive (active);
		made.transform.position = new Vector3 (x, 0, 0);
		return made;
	}
}
