// Stand-in for the Unity engine's static services (old 3.x/4.x API): saved settings, resources,
// levels, input, screen and time. Only the members the project's scripts call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

		public static int GetInt(string key) => saved.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => saved[key] = value;
		public static string GetString(string key) => saved.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetString(string key, string value) => saved[key] = value;
		public static void DeleteAll() => saved.Clear();
	}

	public static class Resources
	{
		/// <summary>A texture where the build ships Resources/NAME.png, else null.</summary>
		public static Object Load(string path) =>
			File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture2D { name = path } : null;
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; } = "";

		/// <summary>Every object not kept by DontDestroyOnLoad leaves the scene.</summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Host.scene.RemoveAll(o => !o.kept);
		}

		internal static bool quit;

		/// <summary>Sends OnApplicationQuit to every behaviour in the scene, once.</summary>
		public static void Quit()
		{
			if (quit) return;
			quit = true;
			foreach (var behaviour in Host.Behaviours()) behaviour.Call("OnApplicationQuit");
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>What the host fed for the current frame.</summary>
	public static class Input
	{
		internal static readonly List<Touch> touches = new List<Touch>();
		internal static readonly List<KeyCode> keys = new List<KeyCode>();

		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public static class Time
	{
		internal static double now;

		public static float deltaTime = 0.02f;
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		public static float time => (float)now;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
