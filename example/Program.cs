// The example host, playing Unity's part for the menu scripts (see README.md).
using System;
using System.Collections.Generic;
using UnityEngine;

public class Program
{
	/// <summary>
	/// Menu scenes fill build indexes 0 to 4, so level scenes start at index menus.Length (5); the
	/// "win" check in Run relies on this split.
	/// </summary>
	static string[] menus = { "Menu", "Stage", "WorldSelection", "LevelSelection", "Credits" };
	/// <summary>
	/// Scripts of the current scene in the order Add received them; Frame sends Update in this
	/// order.
	/// </summary>
	static List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
	/// <summary>
	/// Buttons by command word; a second Add under the same word replaces the first.
	/// </summary>
	static Dictionary<string, MonoBehaviour> buttons = new Dictionary<string, MonoBehaviour> ();
	/// <summary>
	/// Buttons that a number command clicks, 1-based; empty outside the two selection scenes, so
	/// every number fails there.
	/// </summary>
	static GUITexture[] choices;
	static GUITexture pauseMenu;
	static AudioClip click = new AudioClip ();
	/// <summary>
	/// Buttons made since the last scene build, which sets each one's height on screen.
	/// </summary>
	static int buttonCount;

	public static void Main ()
	{
		Application.levels.AddRange (menus);
		// Appends level names after the menus, e.g. world 2 level 10 gives "w210" at index 5 + 10
		// + 9 = 24.
		for (int world = 1; world <= 3; world++)
			for (int level = 1; level <= 10; level++)
				Application.levels.Add ("w" + world + level);
		Application.LoadLevel ("Menu");
		string command;
		while (true) {
			// LoadLevel only sets the flag, so a load made by the last command rebuilds the scene
			// here, before the status line prints.
			if (Application.isLoadingLevel)
				BuildScene ();
			Console.WriteLine (Application.loadedLevelName + ": timeScale " + Time.timeScale
				+ ", pause menu " + (pauseMenu != null && pauseMenu.active ? "shown" : "hidden")
				+ ", sound " + (AudioListener.pause ? "paused" : "on")
				+ ", progress world " + PlayerPrefs.GetInt ("world") + " w1 " + PlayerPrefs.GetInt ("w1")
				+ " w2 " + PlayerPrefs.GetInt ("w2") + " w3 " + PlayerPrefs.GetInt ("w3")
				+ (Application.openedURL != null ? ", opened " + Application.openedURL : "")
				+ (Application.quitRequested ? ", the game quit" : ""));
			// Cleared after printing so an opened address shows on one status line only.
			Application.openedURL = null;
			// A requested quit ends the loop after its status line; so does the end of input,
			// where ReadLine returns null.
			if (Application.quitRequested || (command = Console.ReadLine ()) == null)
				return;
			Run (command.Trim ());
		}
	}

	static void Run (string command)
	{
		int number;
		// A named button gets a press and a release, without any Update.
		if (buttons.ContainsKey (command)) {
			Send (buttons[command], "OnMouseDown");
			Send (buttons[command], "OnMouseUp");
		} else if (int.TryParse (command, out number) && number >= 1 && number <= choices.Length) {
			// The mouse goes to the inset's corner, which HitTest counts as inside because its
			// lower bounds use >=; the button is held for exactly one frame.
			Rect inset = choices[number - 1].pixelInset;
			Input.mousePosition = new Vector3 { x = inset.x, y = inset.y };
			Input.mouseButtons[0] = true;
			Frame ();
			Input.mouseButtons[0] = false;
		} else if (command == "esc") {
			Input.keyDown = KeyCode.Escape;
			Frame ();
			Input.keyDown = KeyCode.None;
		} else if (command == "win" && Application.loadedLevel >= menus.Length) {
			Add ("next", new Next { next = Button (), next_tex = Textures (2), click = click, levelnum = Application.loadedLevel + 1 });
			Add ("", new LevelComplete ());
		} else
			Console.WriteLine ("There is no " + command + " here.");
	}

	static void BuildScene ()
	{
		// Cleared first, so a load during the build is left for the main loop to see.
		Application.isLoadingLevel = false;
		scripts.Clear ();
		buttons.Clear ();
		choices = new GUITexture[0];
		pauseMenu = null;
		// Restarts button heights from y = 0 for the new scene.
		buttonCount = 0;
		string scene = Application.loadedLevelName;
		if (scene == "Menu") {
			Add ("play", new MenuPlay { play = Button (), play_tex = Textures (2), click = click });
			Add ("credits", new Credits { credits = Button (), credits_tex = Textures (2), click = click });
			Add ("more", new More { more = Button (), more_tex = Textures (2), click = click });
			Add ("rate", new Rate { rate = Button (), rate_tex = Textures (2), click = click });
			Texture2D[] sound_tex = { new Texture2D { name = "SPEAKER" }, new Texture2D { name = "MUTE" } };
			GUITexture sound = Button ();
			// Set before Add, since Add sends Start at once.
			sound.texture = sound_tex[0];
			Add ("sound", new Sound { sound = sound, sound_tex = sound_tex });
		} else if (scene == "Stage")
			Add ("play", new StagePlay { play = Button (), play_tex = Textures (2), click = click });
		else if (scene == "WorldSelection") {
			// The same array is handed to WorldUnlock, so number commands click the very elements
			// it reads.
			choices = new GUITexture[] { Button (), Button (), Button () };
			Add ("", new WorldUnlock { worldArray = choices, worldArray_tex = Textures (3), locked = Textures (3) });
			Add ("back", new WBack { wback = Button (), wback_tex = Textures (2), click = click });
		} else if (scene == "LevelSelection") {
			choices = new GUITexture[10];
			for (int i = 0; i < choices.Length; i++)
				choices[i] = Button ();
			Add ("", new LevelUnlock1 { levelArray = choices, levelArray_tex = Textures (10), locked = new Texture2D () });
			Add ("back", new LBack { wback = Button (), wback_tex = Textures (2), click = click });
		} else if (scene == "Credits")
			Add ("home", new home { homeButton = Button (), home_tex = Textures (2), click = click });
		else {
			// The pause menu takes a button slot of its own and starts hidden; pauseButton and
			// Resume share this one object.
			pauseMenu = Button ();
			pauseMenu.active = false;
			Add ("pause", new pauseButton { pause = Button (), pauseMenu = pauseMenu, click = click });
			Add ("resume", new Resume { resume = Button (), resume_tex = Textures (2), pauseMenu = pauseMenu, click = click });
			Add ("replay", new Replay { replay = Button (), replay_tex = Textures (2), click = click });
			Add ("home", new home { homeButton = Button (), home_tex = Textures (2), click = click });
		}
	}

	// Starts a script of the scene; a named one is a button that a command clicks.
	static void Add (string name, MonoBehaviour script)
	{
		scripts.Add (script);
		if (name != "")
			buttons[name] = script;
		Send (script, "Start");
	}

	static void Frame ()
	{
		foreach (MonoBehaviour script in scripts)
			Send (script, "Update");
	}

	// Calls a message's method where the script has one, as Unity does.
	static void Send (MonoBehaviour script, string message)
	{
		// GetMethod finds public methods only, and Invoke passes no arguments, so only public
		// parameterless handlers run.
		System.Reflection.MethodInfo method = script.GetType ().GetMethod (message);
		if (method != null)
			method.Invoke (script, null);
	}

	static GUITexture Button ()
	{
		// The count is used before it increments: the third button of a scene gets y = 80, and
		// with height 30 the 10-pixel gaps keep HitTest from matching two buttons.
		return new GUITexture { texture = new Texture2D (), pixelInset = new Rect { y = 40 * buttonCount++, width = 100, height = 30 } };
	}

	static Texture2D[] Textures (int count)
	{
		Texture2D[] textures = new Texture2D[count];
		for (int i = 0; i < count; i++)
			textures[i] = new Texture2D ();
		return textures;
	}
}
