// The host: plays Unity's part. It builds the objects that the game's two scenes would hold, sends
// their messages, runs frames and takes the player's input as typed commands, one a line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Game
{
	const int FramesPerSecond = 50;
	public List<GameObject> objects = new List<GameObject> ();

	static void Main ()
	{
		var game = new Game ();
		Console.WriteLine (game.State ());
		string line;
		// The loop ends when Application.Quit sets quitting or when input runs out and ReadLine
		// returns null; the state is printed once before the first command and once after each
		// one.
		while (!Application.quitting && (line = Console.ReadLine ()) != null) {
			game.Run (line);
			Console.WriteLine (game.State ());
		}
	}

	public Game ()
	{
		Load (0);
	}

	public GameObject Find (string name)
	{
		return objects.Find (o => o.name == name);
	}

	GameObject Add (string name, bool shown)
	{
		// The object initializer sets activeSelf directly rather than through SetActive, so no
		// OnEnable is sent here; Load sends it afterwards, and only to objects that start shown.
		var o = new GameObject (name) { activeSelf = shown };
		objects.Add (o);
		return o;
	}

	void Load (int level)
	{
		// The pending request is cleared first, so a LoadLevel call made during the new scene's
		// Awake, OnEnable or Start stays set for the next LoadIfAsked.
		Application.levelToLoad = null;
		Application.loadedLevel = level;
		// The old scene's objects are dropped without getting OnDisable.
		objects.Clear ();
		if (level == 0) {
			var menu = Add ("main_manu", true).AddComponent<main_manu> ();
			menu.menu = Add ("menu", true);
			menu.objectiveSelect = Add ("objectiveSelect", false);
			menu.selection = Add ("selection", false);
			menu.quitshow = Add ("quitshow", false);
			// Starts hidden; its loading component asks for scene 1 only once something shows it
			// through SetActive.
			menu.loading1122 = Add ("loading1122", false);
			menu.loading1122.AddComponent<loading> ();
			menu.sound_btn = Add ("sound_btn", true);
			// Index 0 is the "on" sprite and index 1 the "off" sprite; the button starts on index
			// 0.
			menu.sound_img = new[] { new Sprite { name = "sound_on" }, new Sprite { name = "sound_off" } };
			menu.sound_btn.AddComponent<Image> ().sprite = menu.sound_img[0];
		} else {
			var car = Add ("car", true);
			var play = car.AddComponent<gameplay> ();
			play.level_complete = Add ("level_complete", false);
			play.level_complete.AddComponent<levellock> ();
			// The timer at 69 holds this same level_fail object, as do gameplay and levelfail.
			play.level_fail = car.AddComponent<levelfail> ().level_fail = Add ("level_fail", false);
			play.level_pause = Add ("level_pause", false);
			var clock = Add ("timer", true).AddComponent<timer> ();
			clock.time = clock.gameObject.AddComponent<Text> ();
			clock.game_over = play.level_fail;
		}
		// Each message reaches every shown object before the next message is sent.
		foreach (var message in new[] { "Awake", "OnEnable", "Start" })
			Send (message);
	}

	void Send (string message)
	{
		// The loop walks a copy of the list, and activeSelf is read as each object is reached, so
		// an object hidden earlier in the same pass is skipped.
		foreach (var o in objects.ToArray ())
			if (o.activeSelf)
				o.SendMessage (message);
	}

	void LoadIfAsked ()
	{
		if (Application.levelToLoad != null)
			Load (Application.levelToLoad.Value);
	}

	void Frame ()
	{
		// At timeScale 1 each frame is 0.02 s; at timeScale 0 it is 0, so a paused countdown does
		// not move.
		Time.deltaTime = Time.timeScale / FramesPerSecond;
		Send ("Update");
		// The key is cleared after Update, so GetKeyDown is true in exactly one frame.
		Input.keyDown = null;
		LoadIfAsked ();
	}

	public void Run (string line)
	{
		var words = line.Split (' ');
		var arg = words.Length > 1 ? words[1] : "";
		var car = Find ("car");
		switch (words[0]) {
		// An unknown key name fails the guard and falls to default, which looks for a method
		// called "key".
		case "key" when Enum.TryParse (arg, out KeyCode key):
			Input.keyDown = key;
			Frame ();
			return;
		case "wait" when double.TryParse (arg, out var seconds):
			// "wait 39" runs while i is below 1950, so 1950 frames; "wait 0.01" still runs one
			// frame, and a negative count runs none.
			for (var i = 0; i < seconds * FramesPerSecond; i++)
				Frame ();
			return;
		case "crash" when car != null:
			// The argument becomes both the name and the tag of the object hit, so "crash fail"
			// delivers a collision tagged "fail".
			car.SendMessage ("OnCollisionEnter", new Collision { gameObject = new GameObject (arg) { tag = arg } });
			break;
		case "reach" when car != null:
			car.SendMessage ("OnTriggerEnter", new Collider { gameObject = new GameObject (arg) { tag = arg } });
			break;
		default:
			// Picks the first component, in list order, whose own type declares a public
			// parameterless instance method spelled exactly like the word. Hidden objects count
			// too.
			var button = objects.SelectMany (o => o.components)
				.Select (c => (script: c, method: c.GetType ().GetMethod (words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)))
				.FirstOrDefault (b => b.method != null && b.method.GetParameters ().Length == 0);
			if (button.method == null) {
				Console.WriteLine ("no such command: " + line);
				return;
			}
			button.method.Invoke (button.script, null);
			break;
		}
		// Loading comes before the frame so that the frame runs in the new scene.
		LoadIfAsked ();
		Frame ();
	}

	public string State ()
	{
		// The menu scene has no timer or the level scene no sound button, so Find returns null and
		// "-" is shown.
		var clock = Find ("timer")?.GetComponent<Text> ();
		var sound = Find ("sound_btn")?.GetComponent<Image> ();
		return "scene " + Application.loadedLevel + " | levelNo " + main_manu.levelNo + " | timer " + (clock?.text ?? "-")
			+ " | timeScale " + Time.timeScale + " | volume " + AudioListener.volume + " | sprite " + (sound?.sprite.name ?? "-")
			+ " | levels " + PlayerPrefs.GetInt ("levels") + " | shown: " + string.Join (", ", objects.Where (o => o.activeSelf).Select (o => o.name));
	}
}
