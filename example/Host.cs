/*
 * Reads text commands one line at a time and turns each into input state or a direct call, then
 * runs one or more frames over the objects in GameObject.scene. A frame calls Main and then Start
 * once per component, then the mouse handlers and Update, clears the per-frame input, and only
 * then loads any level that Application.levelToLoad names. Methods are found by reflection and
 * cached per type and name. Load empties the scene, buttons, tiles and the awoken and started sets
 * together, so a new level's components get Main and Start again. Show prints the visible state as
 * text, including a grid of tile textures.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the game's scripts: builds the scene that Application.LoadLevel
/// names, runs its frames and turns typed commands into clicks, keys and waits.
/// </summary>
public partial class Host
{
	public static void Main()
	{
		// Constructing the host already loads the menu and runs its first frame; PlayerPrefs are
		// saved once input ends or quit is typed.
		new Host(Console.Out).Run(Console.In);
		PlayerPrefs.Save();
	}

	readonly TextWriter output;
	readonly HashSet<Component> awoken = new HashSet<Component>();
	readonly HashSet<Component> started = new HashSet<Component>();
	/// <summary>
	/// Shared by every host; a null entry records that the type has no such parameterless method,
	/// so the lookup is not repeated.
	/// </summary>
	static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
	readonly List<(string name, GameObject button, Action click)> buttons = new List<(string, GameObject, Action)>();
	/// <summary>
	/// Show reads every key from x 1 to 16 and z 1 to 9, so once any tile exists the whole grid
	/// must.
	/// </summary>
	public readonly Dictionary<(int x, int z), texture> tiles = new Dictionary<(int, int), texture>();
	public string scene;
	public objects game;

	public Host(TextWriter output)
	{
		this.output = output;
		// Reset because quitting is static and the quit command of an earlier host leaves it set.
		Application.quitting = false;
		Load("menu");
		Frame();
	}

	public void Run(TextReader input)
	{
		string line;
		while (!Application.quitting && (line = input.ReadLine()) != null)
			Run(line);
	}

	/// <summary>
	/// Inactive objects are searched too; the result is the first match in scene order, or null.
	/// </summary>
	public T Get<T>() where T : Component => GameObject.scene.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

	public GameObject Find(string name) => GameObject.scene.Find(o => o.name == name);

	public void Load(string name)
	{
		// Dropping the sets with the scene makes Frame treat each new component as not yet awoken
		// or started.
		GameObject.scene.Clear();
		buttons.Clear();
		tiles.Clear();
		awoken.Clear();
		started.Clear();
		game = null;
		scene = name;
		if (name == "menu")
			BuildMenu();
		else
			BuildGame();
	}

	/// <summary>
	/// One frame: Main once for objects that became active, Start once before the first Update,
	/// then OnMouseOver on the object under the cursor and OnMouseDown on it when the left button
	/// went down, then Update on active objects. A level asked for is loaded at its end.
	/// </summary>
	public void Frame(Component clicked = null)
	{
		// A snapshot, so objects made during this frame's calls wait for the next one; component
		// lists are copied for the same reason.
		var all = GameObject.scene.ToArray();
		// Every Main finishes before any Start, so a Start can rely on every active component
		// having run its Main.
		foreach (var o in all.Where(o => o.active))
			foreach (var c in o.components.ToArray())
				if (awoken.Add(c))
					Call(c, "Main");
		foreach (var o in all.Where(o => o.active))
			foreach (var c in o.components.ToArray())
				if (started.Add(c))
					Call(c, "Start");
		if (clicked != null)
		{
			Call(clicked, "OnMouseOver");
			if (Input.buttonsDown[0])
				Call(clicked, "OnMouseDown");
		}
		// A component that was not started, such as one added during this frame, is skipped until
		// the next frame's Start pass.
		foreach (var o in all)
			foreach (var c in o.components.ToArray())
				if (o.active && started.Contains(c))
					Call(c, "Update");
		// Keys and clicks last exactly one frame.
		Input.keysDown.Clear();
		Array.Clear(Input.buttonsDown);
		Array.Clear(Input.buttonsHeld);
		// Quitting wins over a pending load; the new level gets its first frame at once, so its
		// Main and Start run before the next command.
		if (Application.levelToLoad != null && !Application.quitting)
		{
			string level = Application.levelToLoad;
			Application.levelToLoad = null;
			Load(level);
			Frame();
		}
	}

	void Call(Component c, string method)
	{
		try
		{
			// Type.EmptyTypes restricts the match to a parameterless instance method, public or
			// not.
			if (!methods.TryGetValue((c.GetType(), method), out var found))
				methods[(c.GetType(), method)] = found = c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
			found?.Invoke(c, null);
		}
		catch (TargetInvocationException e)
		{
			output.WriteLine($"error in {c.GetType().Name}.{method}: {e.InnerException}");
		}
	}

	public void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		switch (words[0])
		{
			case "press" when words.Length == 2:
				// A button hidden in this scene can't be pressed; with no match, Find returns the
				// default tuple, whose null click is what the check uses.
				var button = buttons.Find(b => b.name == words[1] && b.button.active);
				if (button.click == null)
					output.WriteLine($"no button {words[1]} is shown in {scene}");
				else
				{
					button.click();
					Frame();
				}
				break;
			case "key" when words.Length == 2 && words[1] == "escape":
				Input.keysDown.Add(KeyCode.Escape);
				Frame();
				break;
			case "click" when words.Length == 1:
				Press(0);
				Frame();
				break;
			case "click" when words.Length == 3:
				if (!TileAt(words, out var tile))
					output.WriteLine($"no tile {words[1]} {words[2]} in {scene}");
				else
				{
					Press(0);
					Frame(tile);
				}
				break;
			case "rclick" when words.Length == 1:
				Press(1);
				Frame();
				break;
			// Without a godmode component the guard fails and the line is reported as unknown.
			case "rclick" when words.Length == 2 && words[1] == "godmode" && Get<godmode>() != null:
				Press(1);
				Frame(Get<godmode>());
				break;
			case "drag" when words.Length == 3:
				// For drag 30 -10, the button goes down at the centre, then is held with the
				// cursor moved by (30, -10); that hold is cleared after one frame, so the last
				// frame sees it released.
				var centre = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
				Input.mousePosition = centre;
				Press(0);
				Frame();
				Input.mousePosition = centre + new Vector3(Number(words[1]), Number(words[2]), 0f);
				Input.buttonsHeld[0] = true;
				Frame();
				Frame();
				break;
			case "wait" when words.Length == 2:
				// If Time.deltaTime is 0.02, wait 0.05 runs three frames, with 0.05, 0.03 and 0.01
				// left.
				for (float left = float.Parse(words[1], CultureInfo.InvariantCulture); left > 0 && !Application.quitting; left -= Time.deltaTime)
					Frame();
				break;
			case "show" when words.Length == 1:
				Show();
				break;
			case "prefs":
				foreach (var key in words.Skip(1))
					output.WriteLine($"{key} = {Pref(key)}");
				break;
			// A missing tile fails the guard, so the line is reported as an unknown command rather
			// than as no tile.
			case "confirm" when words.Length == 3 && TileAt(words, out var upgraded):
				upgraded.Confirm();
				Frame();
				break;
			case "cancel" when words.Length == 3 && TileAt(words, out var kept):
				kept.Cancel();
				Frame();
				break;
			case "quit" when words.Length == 1:
				Application.quitting = true;
				break;
			default:
				output.WriteLine($"unknown command: {line}");
				break;
		}
	}

	/// <summary>The tile whose PosX and PosZ the command's second and third words give.</summary>
	bool TileAt(string[] words, out texture tile) => tiles.TryGetValue((Number(words[1]), Number(words[2])), out tile);

	/// <summary>
	/// A word that isn't an integer becomes int.MinValue, so the tile lookup misses instead of a
	/// parse error being thrown.
	/// </summary>
	static int Number(string word) => int.TryParse(word, NumberStyles.Integer, CultureInfo.InvariantCulture, out int n) ? n : int.MinValue;

	static void Press(int button)
	{
		Input.buttonsDown[button] = true;
		Input.buttonsHeld[button] = true;
	}

	static string Pref(string key)
	{
		if (!PlayerPrefs.HasKey(key))
			return "(none)";
		// A non-empty string is shown first, then a non-zero float, then the int, so a float
		// holding zero prints as its int.
		if (PlayerPrefs.GetString(key) != "")
			return PlayerPrefs.GetString(key).Replace("\n", "\\n");
		return PlayerPrefs.GetFloat(key) != 0f ? PlayerPrefs.GetFloat(key).ToString(CultureInfo.InvariantCulture) : PlayerPrefs.GetInt(key).ToString(CultureInfo.InvariantCulture);
	}

	void Show()
	{
		output.WriteLine($"scene {scene}");
		// Tiles are left out here and printed as the grid below.
		foreach (var o in GameObject.scene.Where(o => o.active && o.GetComponent<texture>() == null))
		{
			string shown = o.name;
			if (o.GetComponent<Text>() is Text text)
				shown += $" text \"{text.text.Replace("\n", "\\n")}\" {text.color}";
			if (o.GetComponent<Graphic>() is Graphic ui)
				shown += $" at {ui.rectTransform.anchoredPosition}";
			if (o.GetComponent<Renderer>() is Renderer renderer)
				shown += $" texture {renderer.material.mainTexture?.name ?? "-"} position {o.transform.position}";
			output.WriteLine(shown);
		}
		if (Camera.main != null)
			output.WriteLine($"camera {Camera.main.transform.position} size {Camera.main.orthographicSize.ToString(CultureInfo.InvariantCulture)}");
		output.WriteLine($"screen {Screen.width}x{Screen.height} {(Screen.fullScreen ? "full screen" : "windowed")}");
		if (tiles.Count == 0)
			return;
		// Rows run from z 9 down to z 1, so the first printed row is the highest.
		for (int z = 9; z >= 1; z--)
			output.WriteLine($"z{z}: " + string.Join(" ", Enumerable.Range(1, 16).Select(x => tiles[(x, z)].GetComponent<Renderer>().material.mainTexture?.name ?? "-")));
	}
}
