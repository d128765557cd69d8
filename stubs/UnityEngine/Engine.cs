// Stand-in for the Unity engine (not Unity itself): the part a host drives. It loads scenes built in
// code, runs frames, passes taps and messages on, and keeps what the last frame drew.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Drawn
	{
		public string Kind;
		public Rect Rect;
		public string Text;
		public string Style;
		public bool Enabled;
	}

	public static class Engine
	{
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly List<Object> toDestroy = new List<Object>();
		static List<Component> awakePending;
		static int? pendingLevel;
		static List<Vector2> taps = new List<Vector2>();
		internal static List<Drawn> drawing = new List<Drawn>();

		/// <summary>What GUI.Button and GUI.DrawTexture drew in the last frame.</summary>
		public static List<Drawn> Drawn { get; private set; } = new List<Drawn>();
		public static int LoadedLevel { get; private set; } = -1;

		/// <summary>A clean engine: no objects, time at zero, the device's storage in dataPath.</summary>
		public static void Reset(string dataPath)
		{
			scenes.Clear();
			objects.Clear();
			components.Clear();
			routines.Clear();
			toDestroy.Clear();
			taps.Clear();
			drawing = new List<Drawn>();
			Drawn = new List<Drawn>();
			pendingLevel = null;
			LoadedLevel = -1;
			Directory.CreateDirectory(dataPath);
			Application.persistentDataPath = dataPath;
			Application.platform = RuntimePlatform.Android;
			Application.systemLanguage = SystemLanguage.English;
			Screen.width = 720;
			Screen.height = 1280;
			Time.time = Time.fixedTime = Time.deltaTime = 0f;
			Time.timeScale = 1f;
			Input.Clear();
			PlayerPrefs.Forget();
			Social.Reset();
			Random.InitState(Environment.TickCount);
		}

		public static void RegisterScene(int index, Action builder) { scenes[index] = builder; }

		/// <summary>Loads a scene at once, as the player does with scene 0 at start.</summary>
		public static void LoadScene(int index)
		{
			foreach (GameObject go in objects.Where(o => !o.keepOnLoad && !o.destroyed).ToList())
			{
				MarkDestroyed(go);
			}
			Sweep();
			awakePending = new List<Component>();
			scenes[index]();
			List<Component> woken = awakePending;
			awakePending = null;
			LoadedLevel = index;
			foreach (Component c in woken)
			{
				Call(c, "Awake");
			}
		}

		internal static void RequestLoad(int index) { pendingLevel = index; }

		public static void Tap(float x, float y) { taps.Add(new Vector2(x, y)); }

		/// <summary>
		/// Unlike Unity, each frame here advances a fixed 1/60 second scaled by timeScale rather
		/// than the real time elapsed, and FixedUpdate is never called.
		/// </summary>
		public static void Frame()
		{
			Input.Begin(taps);
			taps = new List<Vector2>();
			Time.deltaTime = 1f / 60f * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.fixedTime += Time.deltaTime;

			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started))
			{
				Call(b, "Update");
			}
			foreach (Coroutine c in routines.ToList())
			{
				if (c.owner.destroyed)
				{
					routines.Remove(c);
				}
				else if (Ready(c) && !Step(c))
				{
					routines.Remove(c);
				}
			}
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started))
			{
				Call(b, "LateUpdate");
			}
			drawing = new List<Drawn>();
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started))
			{
				GUI.enabled = true;
				// Unity may call OnGUI several times a frame, once for each layout, repaint and
				// input event; here it is called once a frame, and the buttons it draws are kept
				// as that frame's picture.
				Call(b, "OnGUI");
			}
			Drawn = drawing;
			Sweep();
			Input.Clear();
			if (pendingLevel.HasValue)
			{
				int level = pendingLevel.Value;
				pendingLevel = null;
				LoadScene(level);
			}
		}

		/// <summary>Calls a method by name on every live behaviour that has it, as a scene's button or the OS would.</summary>
		public static int Send(string method, params string[] args)
		{
			int called = 0;
			foreach (MonoBehaviour b in Behaviours())
			{
				MethodInfo m = Find(b.GetType(), method, args.Length);
				if (m != null && !b.destroyed)
				{
					Invoke(b, m, m.GetParameters().Select((p, i) => Convert(args[i], p.ParameterType)).ToArray());
					called++;
				}
			}
			return called;
		}

		public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.destroyed).ToList(); } }

		static object Convert(string text, Type type)
		{
			if (type == typeof(Vector2))
			{
				string[] xy = text.Split(',');
				return new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
			}
			return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}

		internal static IEnumerable<Component> Live(Type type)
		{
			return components.Where(c => !c.destroyed && type.IsInstanceOfType(c));
		}

		static List<MonoBehaviour> Behaviours()
		{
			return components.OfType<MonoBehaviour>().Where(b => !b.destroyed && b.enabled).ToList();
		}

		internal static void Awaken(Component c)
		{
			if (awakePending != null)
			{
				awakePending.Add(c);
			}
			else
			{
				Call(c, "Awake");
			}
		}

		static readonly Dictionary<(Type, string, int), MethodInfo> found = new Dictionary<(Type, string, int), MethodInfo>();

		// Looked up once for each type, name and parameter count: frames call it for every behaviour.
		static MethodInfo Find(Type type, string method, int parameters)
		{
			MethodInfo m;
			if (!found.TryGetValue((type, method, parameters), out m))
			{
				m = Lookup(type, method, parameters);
				found[(type, method, parameters)] = m;
			}
			return m;
		}

		static MethodInfo Lookup(Type type, string method, int parameters)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == parameters);
				if (m != null)
				{
					return m;
				}
			}
			return null;
		}

		static void Call(Component c, string method)
		{
			if (c.destroyed)
			{
				return;
			}
			MethodInfo m = Find(c.GetType(), method, 0);
			if (m != null)
			{
				Invoke(c, m, null);
			}
		}

		/// <summary>
		/// Unity logs an exception thrown by a behaviour's message and goes on with the frame; here
		/// the exception is rethrown with its own stack trace, so it ends the frame and reaches the
		/// caller of Frame or Send.
		/// </summary>
		static void Invoke(Component c, MethodInfo m, object[] args)
		{
			try
			{
				m.Invoke(c, args);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static bool Step(Coroutine c)
		{
			if (!c.routine.MoveNext())
			{
				return false;
			}
			c.waitingOn = c.routine.Current;
			if (c.waitingOn is WaitForSeconds wait)
			{
				c.resumeAt = Time.time + wait.seconds;
			}
			return true;
		}

		static bool Ready(Coroutine c)
		{
			if (c.waitingOn is WaitForSeconds)
			{
				return Time.time >= c.resumeAt;
			}
			if (c.waitingOn is WWW www)
			{
				return www.isDone;
			}
			return true;
		}

		internal static void MarkDestroyed(Object obj)
		{
			if (obj != null)
			{
				toDestroy.Add(obj);
			}
		}

		static void Sweep()
		{
			foreach (Object obj in toDestroy.ToList())
			{
				obj.destroyed = true;
				if (obj is GameObject go)
				{
					go.components.ForEach(c => c.destroyed = true);
				}
			}
			toDestroy.Clear();
			objects.RemoveAll(o => o.destroyed);
			components.RemoveAll(c => c.destroyed);
			routines.RemoveAll(r => r.owner.destroyed);
		}
	}
}
