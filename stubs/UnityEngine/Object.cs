// Stand-in for the Unity engine (not Unity itself): objects, components and behaviours.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity, this Object does not override ==, so a destroyed object does not compare equal
	/// to null.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static void Destroy(Object obj) { Engine.MarkDestroyed(obj); }
		public static void DestroyObject(Object obj) { Engine.MarkDestroyed(obj); }

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component).gameObject;
			go.keepOnLoad = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			return Engine.Live(type).FirstOrDefault();
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			Component[] found = Engine.Live(type).ToArray();
			Object[] result = (Object[])Array.CreateInstance(type, found.Length);
			Array.Copy(found, result, found.Length);
			return result;
		}
	}

	public sealed class GameObject : Object
	{
		internal bool keepOnLoad;
		internal readonly System.Collections.Generic.List<Component> components = new System.Collections.Generic.List<Component>();
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			transform = (Transform)Attach(typeof(Transform));
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = Attach(type);
			Engine.Awaken(c);
			return c;
		}

		Component Attach(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			// Unity's serializer never leaves a GUIStyle field empty; the style takes the field's name.
			foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.FieldType == typeof(GUIStyle))
				{
					GUIStyle style = (GUIStyle)f.GetValue(c) ?? new GUIStyle();
					style.name = f.Name;
					f.SetValue(c, style);
				}
			}
			components.Add(c);
			Engine.components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault(c => !c.destroyed);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		// There is no parenting here, so the local position is the position.
		public Vector3 localPosition { get { return position; } set { position = value; } }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// In Unity, setting enabled calls OnEnable or OnDisable; here it is a plain field and no
		/// callback runs.
		/// </summary>
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object waitingOn;
		internal float resumeAt;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			if (Engine.Step(c))
			{
				Engine.routines.Add(c);
			}
			return c;
		}
	}
}
