// Stand-in for the engine's static services: application, log, input, saved preferences, screen,
// time, scene loading and web requests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor, WindowsEditor, IPhonePlayer, Android }
	public enum KeyCode { None, A, D, Y, Escape, KeypadPlus, RightArrow }

	public static class Application
	{
		public static RuntimePlatform platform { get { return Engine.Platform; } }
		/// <summary>
		/// Only prints the address; Unity opens it in a browser.
		/// </summary>
		public static void OpenURL(string url) { Engine.Print("open URL " + url); }
		public static void Quit() { Engine.HasQuit = true; Engine.Print("quit"); }
		public static AsyncOperation LoadLevelAsync(int index) { return new AsyncOperation(index); }
	}

	/// <summary>A scene that loads over the next frame; while activation is off it waits at 0.9.</summary>
	public class AsyncOperation
	{
		readonly int scene, started;
		int allowedAt;
		bool activated, allowed = true;
		internal AsyncOperation(int scene)
		{
			this.scene = scene; started = Engine.frame;
			Engine.Ticked += Tick;
		}
		/// <summary>Activation, once allowed, happens on a later frame.</summary>
		public bool allowSceneActivation
		{
			get { return allowed; }
			set { if (value && !allowed) allowedAt = Engine.frame; allowed = value; }
		}
		public bool isDone { get; private set; }
		public float progress { get { return isDone ? 1f : Engine.frame > started ? 0.9f : 0f; } }
		void Tick()
		{
			if (activated || Engine.frame <= started || !allowed || Engine.frame <= allowedAt) return;
			activated = true;
			Engine.Ticked -= Tick;
			Engine.pendingScene = scene;
			isDone = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print(message); }
		public static void LogWarning(object message) { Engine.Print(message); }
		/// <summary>
		/// Warnings and errors go to Engine.Print exactly as Log's messages do; Unity logs them at
		/// their own levels.
		/// </summary>
		public static void LogError(object message) { Engine.Print(message); }
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return Engine.up.Contains(key); }
	}

	public static class Screen
	{
		public static int width { get { return Engine.ScreenWidth; } }
		public static int height { get { return Engine.ScreenHeight; } }
		public static int sleepTimeout { get; set; }
	}

	public sealed class SleepTimeout { public const int NeverSleep = -1; }

	public static class Time
	{
		public static float time { get { return (float)Engine.time; } }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	/// <summary>Saved preferences: a missing string is "", a missing number 0. Written to Engine.PrefsFile when the host names one.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string>();

		internal static void Load()
		{
			values = new Dictionary<string, string>();
			if (Engine.PrefsFile != null && File.Exists(Engine.PrefsFile))
				foreach (string line in File.ReadAllLines(Engine.PrefsFile))
				{
					int tab = line.IndexOf('\t');
					if (tab > 0) values[line.Substring(0, tab)] = Uri.UnescapeDataString(line.Substring(tab + 1));
				}
		}
		/// <summary>Host helper: reads the prefs file that Engine.PrefsFile names.</summary>
		public static void Open(string file) { Engine.PrefsFile = file; Load(); }

		static void Save()
		{
			if (Engine.PrefsFile != null)
				File.WriteAllLines(Engine.PrefsFile, values.Select(kv => kv.Key + "\t" + Uri.EscapeDataString(kv.Value)));
		}

		public static int GetInt(string key) { return values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0; }
		public static string GetString(string key) { return values.TryGetValue(key, out string v) ? v : ""; }
		/// <summary>
		/// Every change is written to the file at once, whereas Unity writes preferences on
		/// PlayerPrefs.Save and when the application quits.
		/// </summary>
		public static void SetInt(string key, int value) { values[key] = value.ToString(CultureInfo.InvariantCulture); Save(); }
		public static void SetString(string key, string value) { values[key] = value; Save(); }
		public static void DeleteAll() { values.Clear(); Save(); }
	}

	/// <summary>A web request. It is fetched when it is made, so a run does not hang on the network's timing.</summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		public WWW(string url)
		{
			this.url = url;
			try
			{
				HttpResponseMessage r = client.GetAsync(url).GetAwaiter().GetResult();
				bytes = r.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
				if (!r.IsSuccessStatusCode) error = (int)r.StatusCode + " " + r.ReasonPhrase;
			}
			catch (Exception e) { error = e.GetBaseException().Message; bytes = new byte[0]; }
		}
		readonly string url;
		readonly byte[] bytes;
		public string error { get; }
		public bool isDone { get { return true; } }
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
		/// <summary>
		/// An empty texture named after the URL, not decoded from the bytes; Unity's texture is the
		/// downloaded image.
		/// </summary>
		public Texture2D texture { get { return new Texture2D { name = url }; } }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene { public int buildIndex { get; internal set; } }

	public static class SceneManager
	{
		public static Scene GetActiveScene() { return new Scene { buildIndex = Engine.activeScene }; }
		public static void LoadScene(int sceneBuildIndex) { Engine.pendingScene = sceneBuildIndex; }
	}
}
