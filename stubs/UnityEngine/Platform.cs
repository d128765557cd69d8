// Stand-in for the Unity engine (not Unity itself): the device (screen, time, touch, storage,
// language, platform), the log, the sign-in service and file loading. The host sets what a device
// would report.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public enum RuntimePlatform { WindowsEditor, OSXEditor, LinuxEditor, WindowsPlayer, LinuxPlayer, Android, IPhonePlayer }

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
		Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian,
		Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
		Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified,
		ChineseTraditional, Unknown
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public static class Application
	{
		public static SystemLanguage systemLanguage { get; set; }
		public static RuntimePlatform platform { get; set; }
		public static string persistentDataPath { get; set; }
		public static int targetFrameRate { get; set; }

		/// <summary>The scene is loaded at the end of the current frame.</summary>
		public static void LoadLevel(int index) { Engine.RequestLoad(index); }
	}

	public static class Screen
	{
		public static int width { get; set; }
		public static int height { get; set; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float fixedTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		static List<Touch> touches = new List<Touch>();
		internal static Vector2? click;
		public static Vector3 mousePosition { get; private set; }

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && click.HasValue; }

		// A tap is a touch that begins this frame, the mouse position, and the click the GUI sees
		// (IMGUI's y runs down from the top).
		internal static void Begin(List<Vector2> taps)
		{
			touches = taps.Select(t => new Touch { position = t, phase = TouchPhase.Began }).ToList();
			if (taps.Count > 0)
			{
				Vector2 t = taps[taps.Count - 1];
				mousePosition = t;
				click = new Vector2(t.x, Screen.height - t.y);
			}
		}

		internal static void Clear()
		{
			touches = new List<Touch>();
			click = null;
		}
	}

	/// <summary>The device's storage: kept in a file of the data folder, so a second run finds it.</summary>
	public static class PlayerPrefs
	{
		class Stored
		{
			public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> Floats { get; set; } = new Dictionary<string, float>();
		}

		static Stored stored;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		static Stored Data
		{
			get
			{
				if (stored == null)
				{
					stored = File.Exists(FilePath) ? JsonSerializer.Deserialize<Stored>(File.ReadAllText(FilePath)) : new Stored();
				}
				return stored;
			}
		}

		public static int GetInt(string key) { return Data.Ints.TryGetValue(key, out int v) ? v : 0; }
		public static float GetFloat(string key) { return Data.Floats.TryGetValue(key, out float v) ? v : 0f; }
		public static void SetInt(string key, int value) { Data.Ints[key] = value; Save(); }
		public static void SetFloat(string key, float value) { Data.Floats[key] = value; Save(); }

		/// <summary>Every key with its value, for the host.</summary>
		public static IEnumerable<string> Dump()
		{
			return Data.Ints.Select(p => p.Key + " = " + p.Value)
				.Concat(Data.Floats.Select(p => p.Key + " = " + p.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)))
				.OrderBy(s => s, StringComparer.Ordinal);
		}

		static void Save() { File.WriteAllText(FilePath, JsonSerializer.Serialize(Data)); }

		internal static void Forget() { stored = null; }
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>Loads file: URLs only (there is no network); the texture is a blank placeholder.</summary>
	public class WWW
	{
		public bool isDone { get { return true; } }
		public string error { get; }
		public Texture texture { get; }

		public WWW(string url)
		{
			Uri uri;
			if (Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.IsFile && File.Exists(uri.LocalPath))
			{
				texture = new Texture(Path.GetFileName(uri.LocalPath), 128, 128);
			}
			else
			{
				error = "cannot load " + url;
			}
		}

		/// <summary>Holds no native download to release here.</summary>
		public void Dispose() { }
	}

	public class LocalUser
	{
		public bool authenticated { get; internal set; }

		/// <summary>Signs the local user in at once.</summary>
		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			Console.WriteLine("[social] signed in");
			callback(true);
		}
	}

	/// <summary>The sign-in, achievements and leaderboards service: a plain stand-in that keeps what is reported.</summary>
	public static class Social
	{
		static readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
		static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		public static LocalUser localUser { get; private set; } = new LocalUser();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (localUser.authenticated)
			{
				achievements[achievementID] = progress;
			}
			callback(localUser.authenticated);
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (localUser.authenticated && (!scores.ContainsKey(board) || scores[board] < score))
			{
				scores[board] = score;
			}
			callback(localUser.authenticated);
		}

		public static void ShowAchievementsUI()
		{
			Console.WriteLine("[social] achievements: " + string.Join(", ", achievements.Select(a => a.Key + " " + a.Value + "%")));
		}

		public static void ShowLeaderboardUI()
		{
			Console.WriteLine("[social] leaderboards: " + string.Join(", ", scores.Select(s => s.Key + " " + s.Value)));
		}

		internal static void Reset()
		{
			achievements.Clear();
			scores.Clear();
			localUser = new LocalUser();
		}
	}
}
