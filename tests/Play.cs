using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays scenes through the example's host, as its commands do. Scripts keep statics across
/// scenes, so each test starts from the menu's defaults and sets what else it relies on.
/// </summary>
public abstract class Play : IDisposable
{
	readonly StringWriter log = new StringWriter ();
	readonly TextWriter console = Console.Out;

	protected Play ()
	{
		Console.SetOut (log);
		MenuPage.classicMode = MenuPage.timerModeBool = false;
		GameController.helprun = false;
		BowSwitcher.currentBow = 1;
	}

	public void Dispose () { Console.SetOut (console); }

	protected static void Open (string scene, params string[] commands)
	{
		Host.Start (scene);
		Do (commands);
	}

	protected static void Do (params string[] commands)
	{
		foreach (var c in commands)
			Host.Do (c);
	}

	protected string Log
	{
		get {
			Engine.Flush ();
			return log.ToString ();
		}
	}

	protected static string Scene { get { return Application.loadedLevelName; } }
	protected static GameObject Find (string name) { return GameObject.Find (name); }
	protected static string Text (string name) { return Find (name).guiText.text; }
}
