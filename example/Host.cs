// The host's part: opens a scene (MenuPage by default), then reads one command a line from
// standard input and plays it as the player would.
using System;
using UnityEngine;

public static class Host
{
	static void Main (string[] args)
	{
		Start (args.Length > 0 ? args [0] : "MenuPage");
		string line;
		while ((line = Console.ReadLine ()) != null)
			if (line.Trim () != "" && !line.StartsWith ("#")) {
				Console.WriteLine ("> " + line.Trim ());
				Do (line);
			}
	}

	/// <summary>A fresh engine with the scenes registered and the ad service made once, then SCENE.</summary>
	public static void Start (string scene)
	{
		Engine.Reset ();
		Scenes.Register ();
		new GameObject ("gameConfigs").AddComponent<gameConfigs> ();
		Engine.Load (scene);
		Engine.Flush ();
	}

	public static void Do (string line)
	{
		string[] w = line.Trim ().Split (' ', 3, StringSplitOptions.RemoveEmptyEntries);
		float a = 0, b = 0;
		bool numbers = w.Length == 3 && float.TryParse (w [1], out a) && float.TryParse (w [2], out b);
		if (w [0] == "click" && w.Length > 1)
			Click (line.Trim ().Substring (6).Trim ());
		else if (w [0] == "drag" && numbers)
			Drag (a, b);
		else if (w [0] == "wait" && w.Length == 2 && float.TryParse (w [1], out a))
			Engine.Run (a);
		else if (w [0] == "pref" && w.Length == 3) {
			if (int.TryParse (w [2], out int i))
				PlayerPrefs.SetInt (w [1], i);
			else
				PlayerPrefs.SetString (w [1], w [2]);
		} else if (w [0] == "show")
			Show ();
		else
			Console.WriteLine ("unknown command: " + line.Trim () + " (click NAME, drag DX DY, wait SECONDS, pref KEY VALUE, show)");
	}

	/// <summary>Press, then release on the next frame, at a GUITexture, a GUI button's label or the camera's view of an object.</summary>
	static void Click (string name)
	{
		var go = GameObject.Find (name);
		var control = Engine.gui.Find (g => g.text == name);
		Vector3 at;
		if (go && go.guiTexture && go.guiTexture.enabled) {
			Rect r = go.guiTexture.GetScreenRect ();
			at = new Vector3 (r.x + r.width / 2, r.y + r.height / 2, 1);
		} else if (control.text != null)
			at = new Vector3 (control.rect.x + control.rect.width / 2, Screen.height - control.rect.y - control.rect.height / 2, 1);
		else if (go && Camera.main)
			at = Camera.main.WorldToScreenPoint (go.transform.position);
		else {
			Console.WriteLine ("cannot click " + name + ": nothing of that name here");
			return;
		}
		if (at.z <= 0 || at.x < 0 || at.y < 0 || at.x >= Screen.width || at.y >= Screen.height) {
			Console.WriteLine ("cannot click " + name + ": it is off the screen");
			return;
		}
		Engine.SetMouse (at.x, at.y, true);
		Engine.Frame ();
		Engine.SetMouse (at.x, at.y, false);
		Engine.Run (1 / 60f);
	}

	/// <summary>Press at the screen's centre, move over ten frames, hold a second for the aim to settle, release.</summary>
	static void Drag (float dx, float dy)
	{
		float x = Screen.width / 2, y = Screen.height / 2;
		for (int i = 0; i <= 10; i++) {
			Engine.SetMouse (x + dx * i / 10, y + dy * i / 10, true);
			Engine.Frame ();
		}
		Engine.Run (1);
		Engine.SetMouse (x + dx, y + dy, false);
		Engine.Run (1 / 60f);
	}

	/// <summary>The scene's name, the active GUIText and TextMesh texts and the last GUI pass.</summary>
	static void Show ()
	{
		Console.WriteLine ("scene: " + Application.loadedLevelName);
		foreach (var o in UnityEngine.Object.FindObjectsOfType (typeof (GUIText)))
			if (((GUIText)o).enabled)
				Console.WriteLine ("  " + o.name + ": " + ((GUIText)o).text);
		foreach (var o in UnityEngine.Object.FindObjectsOfType (typeof (TextMesh)))
			Console.WriteLine ("  " + o.name + ": " + ((TextMesh)o).text);
		foreach (var g in Engine.gui)
			Console.WriteLine (g.button ? "  [" + g.text + "]" : "  label: " + g.text);
	}
}
