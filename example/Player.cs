// The host's part, as Unity's player would do it: builds the scene asked for, attaches its script,
// runs frames, hands on mouse events and loads the level that a script asks for.
using System;
using UnityEngine;

public static class Player
{
	public static string scene;
	static GameObject scripted;

	// Starts the game afresh in the named scene, on a platform other than Android, no key held.
	public static void Begin(string name)
	{
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.quitting = false;
		Input.held.Clear();
		Load(name);
	}

	static void Load(string name)
	{
		Application.levelToLoad = null;
		GameObject.live.Clear();
		scripted = Scenes.Build(name);
		scene = name;
		scripted.SendMessage("Start");
		Console.WriteLine("loaded " + name);
	}

	// A frame calls Update, then OnGUI with a Repaint event.
	public static void Frames(int n)
	{
		for (int i = 0; i < n && !Application.quitting; i++) {
			scripted.SendMessage("Update");
			GUI.drawn.Clear();
			Send(EventType.Repaint, 0, 0);
		}
	}

	public static void Send(EventType type, float x, float y)
	{
		Event.current = new Event { type = type, mousePosition = new Vector2(x, y) };
		scripted.SendMessage("OnGUI");
		if (Application.quitting) {
			Console.WriteLine("quit");
		} else if (Application.levelToLoad != null) {
			Load(Application.levelToLoad);
		}
	}
}
