// Stand-in for Unity's engine (not rebuilt): values, application, time, input, screen, logging,
// random numbers, PlayerPrefs (a key=value text file, its path in PLAYERPREFS) and WWW (a real GET).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public override string ToString () { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public record struct Rect (float x, float y, float width, float height);

	public enum SystemLanguage { Chinese, English, Japanese, Korean, Russian, Spanish, Turkish, Unknown }

	public enum KeyCode { None = 0, Space = 32 }

	public enum ForceMode { Force, Impulse }

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public static class Application
	{
		public static int targetFrameRate = -1;

		public static string loadedLevelName { get { return Player.level; } }

		/// <summary>From the machine's language, the first two letters of LANG.</summary>
		public static SystemLanguage systemLanguage
		{
			get {
				switch (((Environment.GetEnvironmentVariable("LANG") ?? "") + "  ").Substring(0, 2)) {
				case "ja": return SystemLanguage.Japanese;
				case "zh": return SystemLanguage.Chinese;
				case "ko": return SystemLanguage.Korean;
				case "tr": return SystemLanguage.Turkish;
				case "es": return SystemLanguage.Spanish;
				case "ru": return SystemLanguage.Russian;
				case "en": return SystemLanguage.English;
				default: return SystemLanguage.Unknown;
				}
			}
		}

		/// <summary>Only requests the level: it loads at the start of the next frame.</summary>
		public static void LoadLevel (string name) { Player.pending = name; }

		public static void OpenURL (string url) { Console.WriteLine("OpenURL: " + url); }
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float timeSinceLevelLoad { get; internal set; }
		/// <summary>
		/// A fixed frame length scaled by timeScale, not measured time as in Unity; a
		/// targetFrameRate of 30 gives 1/30 at scale 1.
		/// </summary>
		public static float deltaTime { get { return timeScale * frame; } }

		// One frame at the frame rate asked for, 60 when none is.
		internal static float frame { get { return 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60); } }
	}

	public static class Screen
	{
		public static int width = 960, height = 640;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
	}

	/// <summary>Input for one frame, set by the host's part through Player.</summary>
	public static class Input
	{
		internal static bool buttonDown, buttonUp;
		internal static KeyCode key;

		public static Vector3 mousePosition { get; internal set; }
		public static int touchCount { get; internal set; }

		/// <summary>
		/// The button name is ignored in this stub, so every button reports the same press, whereas
		/// Unity answers per button set up in its Input Manager.
		/// </summary>
		public static bool GetButtonDown (string buttonName) { return buttonDown; }
		public static bool GetButtonUp (string buttonName) { return buttonUp; }
		public static bool GetKey (KeyCode k) { return key == k; }

		internal static void Clear () { buttonDown = buttonUp = false; key = KeyCode.None; touchCount = 0; }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine(message); }
		public static void LogWarning (object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError (object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>The int overload excludes max, the float one includes it.</summary>
		public static int Range (int min, int max) { return min < max ? random.Next(min, max) : min; }
		public static float Range (float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class PlayerPrefs
	{
		static string path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt"; } }

		static Dictionary<string, string> Load ()
		{
			return File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
		}

		/// <summary>
		/// Each Set rereads and rewrites the whole file at once, while Unity keeps preferences in
		/// memory until PlayerPrefs.Save or quitting.
		/// </summary>
		static void Save (string key, string value)
		{
			Dictionary<string, string> all = Load();
			all[key] = value;
			File.WriteAllLines(path, all.Select(p => p.Key + "=" + p.Value));
		}

		public static int GetInt (string key) { string v; return Load().TryGetValue(key, out v) && int.TryParse(v, out int i) ? i : 0; }
		public static string GetString (string key) { string v; return Load().TryGetValue(key, out v) ? v : ""; }
		public static void SetInt (string key, int value) { Save(key, value.ToString()); }
		public static void SetString (string key, string value) { Save(key, value); }
	}

	/// <summary>A real HTTP GET through the machine's proxy setting (http_proxy), done at once.</summary>
	public class WWW
	{
		public string error, text;
		public readonly Dictionary<string, string> responseHeaders = new Dictionary<string, string>();

		public WWW (string url)
		{
			try {
				using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) }) {
					HttpResponseMessage response = client.GetAsync(url).Result;
					text = response.Content.ReadAsStringAsync().Result;
					foreach (var h in response.Headers.Concat(response.Content.Headers)) responseHeaders[h.Key] = string.Join(", ", h.Value);
					if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			} catch (Exception e) {
				error = e.GetBaseException().Message;
			}
		}
	}

	/// <summary>
	/// The required component is not added in this stub, unlike Unity, which adds it when the
	/// script is added.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute { public RequireComponent (Type type) { } }

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute { public AddComponentMenu (string menuName) { } }

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }
}
