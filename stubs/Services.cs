// Stand-in for the Unity engine's services: time, input, saved values, scene loading and the log,
// all kept in memory, and Social, whose Play Games service is not rebuilt: nobody is signed in, so
// it prints each report and answers it with false.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;

		// The player runs 60 frames a second.
		public static float deltaTime
		{
			get { return timeScale / 60f; }
		}
	}

	public enum KeyCode
	{
		S = 115,
		W = 119
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static bool mouseWentDown;

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseWentDown;
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return saved.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			saved[key] = value;
		}

		public static void DeleteAll()
		{
			saved.Clear();
		}
	}

	public static class Application
	{
		// The scene that the player loads when the current frame or command ends.
		internal static string levelToLoad;
		internal static bool quitting;

		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}

		public static void Quit()
		{
			quitting = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	public static class Social
	{
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Debug.Log("Social: progress " + progress + " on " + achievementID);
			callback(false);
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Debug.Log("Social: score " + score + " on " + board);
			callback(false);
		}
	}
}
