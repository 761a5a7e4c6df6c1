// A stand-in for the Unity engine's player: screen, clock, keys and log; the host sets the platform
// and the keys held, and carries out the level loads and the quit that the game asks for.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Screen
	{
		public const int width = 800;
		public const int height = 600;
	}

	public static class Time
	{
		public const float deltaTime = 1f / 60f;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public enum KeyCode
	{
		Escape,
		Home,
		Menu,
	}

	public static class Input
	{
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android,
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string levelToLoad;
		public static bool quitting;

		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}

		public static void Quit()
		{
			quitting = true;
		}
	}
}
