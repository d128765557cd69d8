// Stand-in for the Unity engine (not Unity itself): cameras, sprites, colliders and sound. Art and
// sound are blank placeholders with a name; a sound that plays is printed.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
		public Texture(string name, int width, int height) { this.name = name; this.width = width; this.height = height; }
	}

	public class Sprite : Object
	{
		public Bounds bounds;
		public Sprite(string name, float width, float height) { this.name = name; bounds = new Bounds(new Vector3(0f, 0f, 0f), new Vector3(width, height, 0f)); }
	}

	public class Font : Object
	{
		public Font(string name) { this.name = name; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;

		/// <summary>
		/// Unity will not play an AudioSource that is disabled; this stub ignores enabled and
		/// checks only mute.
		/// </summary>
		public void Play()
		{
			if (!mute)
			{
				Console.WriteLine("[sound] " + (clip == null ? "(none)" : clip.name) + " on " + name);
			}
		}
	}

	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1f, 1f);
	}

	/// <summary>
	/// Unity tests the real collider shape with its rotation and offset; here every collider is an
	/// unrotated box centred on its transform.
	/// </summary>
	public static class Physics2D
	{
		/// <summary>The first live, enabled collider whose box, scaled by its transform, holds the point.</summary>
		public static Collider2D OverlapPoint(Vector2 point)
		{
			return Engine.Live(typeof(Collider2D)).Cast<Collider2D>().FirstOrDefault(c =>
			{
				float w = Math.Abs(c.size.x * c.transform.localScale.x);
				float h = Math.Abs(c.size.y * c.transform.localScale.y);
				Vector3 p = c.transform.position;
				return c.enabled && w > 0f && h > 0f && Math.Abs(point.x - p.x) <= w / 2f && Math.Abs(point.y - p.y) <= h / 2f;
			});
		}
	}

	public class Camera : Behaviour
	{
		public bool orthographic = true;
		public float orthographicSize = 5f;
		public float nearClipPlane = 0.3f;

		public static Camera main
		{
			get { return Engine.Live(typeof(Camera)).Cast<Camera>().FirstOrDefault(c => c.gameObject.tag == "MainCamera"); }
		}

		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (s.x / Screen.width - 0.5f) * 2f * orthographicSize * Screen.width / Screen.height,
				c.y + (s.y / Screen.height - 0.5f) * 2f * orthographicSize, c.z + s.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			return new Vector3(((w.x - c.x) * Screen.height / (2f * orthographicSize * Screen.width) + 0.5f) * Screen.width,
				((w.y - c.y) / (2f * orthographicSize) + 0.5f) * Screen.height, w.z - c.z);
		}
	}
}
