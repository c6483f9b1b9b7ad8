// Stand-in for the Unity engine's services: Time, Input, Application, SceneManager, PlayerPrefs
// (kept in memory), Debug, WaitForSeconds and HideInInspector. Host drives time, input and loads.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Scaled seconds since the start.</summary>
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public enum KeyCode { None, Escape, M }

	public static class Input
	{
		internal static bool held, down, up;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		public static Vector3 mousePosition { get; internal set; }

		internal static void Reset()
		{
			held = down = up = false;
			keys.Clear();
			keysUp.Clear();
			mousePosition = Vector3.zero;
		}

		/// <summary>
		/// Only button 0 ever reads as pressed in this stub; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
	}

	public static class Application
	{
		public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
		/// <summary>
		/// Quit only sets a flag for Host here; Unity closes the player.
		/// </summary>
		public static void Quit() { Host.QuitRequested = true; }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Log.Add(message?.ToString()); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		internal float until;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		/// <summary>The load happens at the end of the current frame.</summary>
		public static void LoadScene(string sceneName) { Host.pendingScene = sceneName; }
		public static Scene GetActiveScene() { return new Scene { name = Host.activeScene }; }
	}
}

// Namespaces the scripts name in using directives; nothing in them is called.
namespace UnityEngine.UI { internal static class Namespace { } }
namespace UnityEngine.Advertisements { internal static class Namespace { } }
