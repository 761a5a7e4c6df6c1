// Starts the game in the scene named (main01 when none is) and reads the player's commands, one a line.
using System;
using System.Globalization;
using UnityEngine;

// Each line is a command word and an optional rest. The commands run frames and mouse events
// through Player, set the held key or the platform, or print an object's transform and components
// or the controls drawn in the last Repaint.
Player.Begin(args.Length > 0 ? args[0] : "main01");
string line;
while (!Application.quitting && (line = Console.ReadLine()) != null) {
	// The limit of 2 keeps everything after the first space as one argument, so "down 10 20" gives
	// "down" and "10 20", which is split again below.
	string[] words = line.Trim().Split(' ', 2);
	string arg = words.Length > 1 ? words[1] : "";
	switch (words[0]) {
	case "frames":
		Player.Frames(int.Parse(arg));
		break;
	case "down":
	case "up":
		string[] at = arg.Split(' ');
		Player.Send(words[0] == "down" ? EventType.MouseDown : EventType.MouseUp,
			float.Parse(at[0], CultureInfo.InvariantCulture), float.Parse(at[1], CultureInfo.InvariantCulture));
		break;
	case "key":
		// A key command replaces the whole held set, so "key" alone releases every key.
		Input.held.Clear();
		if (arg != "") {
			Input.held.Add(Enum.Parse<KeyCode>(arg));
		}
		break;
	case "platform":
		Application.platform = Enum.Parse<RuntimePlatform>(arg);
		break;
	case "show":
		GameObject o = GameObject.Find(arg);
		if (o == null) {
			Console.WriteLine("no " + arg);
			break;
		}
		Transform t = o.transform;
		Console.WriteLine(arg + ": position " + t.position + " eulerAngles " + t.eulerAngles + " localScale " + t.localScale
			+ " parent " + (t.parent == null ? "none" : t.parent.gameObject.name)
			+ (o.particleSystem == null ? "" : " emission " + (o.particleSystem.enableEmission ? "on" : "off"))
			+ (o.animation == null ? "" : " clip " + (o.animation.playing ?? "none")));
		break;
	case "gui":
		// Frames clears this list before each Repaint, and mouse events add nothing to it, so it
		// holds the last frame's controls; newlines are escaped to keep one control per line.
		foreach (var c in GUI.drawn) {
			Console.WriteLine(c.kind + " " + c.rect + " " + c.text.Replace("\n", "\\n") + (c.textColor == null ? "" : " " + c.textColor));
		}
		break;
	default:
		Console.WriteLine("unknown command: " + line);
		break;
	}
}
