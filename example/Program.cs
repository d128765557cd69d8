// The start: a console host that plays Unity's part. It registers the two scenes, loads scene 0,
// then runs the commands read from standard input, one a line, until the input ends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Host
{
	public static int Main(string[] args)
	{
		Dictionary<string, string> options = new Dictionary<string, string>();
		// Arguments are read as name-value pairs with leading dashes removed, so --seed 7 and seed
		// 7 both set seed; a lone last argument is ignored and a repeated name keeps its last
		// value.
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			options[args[i].TrimStart('-')] = args[i + 1];
		}
		string value;
		// The engine is reset first and the options are set after it but before scene 0 loads, so
		// the first frame already sees the language, platform, screen size and seed.
		Start(options.TryGetValue("data", out value) ? value : "device-data");
		if (options.TryGetValue("language", out value))
		{
			Application.systemLanguage = Enum.Parse<SystemLanguage>(value);
		}
		if (options.TryGetValue("platform", out value))
		{
			Application.platform = Enum.Parse<RuntimePlatform>(value);
		}
		if (options.TryGetValue("screen", out value))
		{
			// The screen option is WIDTHxHEIGHT: 720x1280 gives width 720 and height 1280, and a
			// value without an x throws.
			Screen.width = int.Parse(value.Split('x')[0]);
			Screen.height = int.Parse(value.Split('x')[1]);
		}
		if (options.TryGetValue("seed", out value))
		{
			UnityEngine.Random.InitState(int.Parse(value));
		}
		Engine.LoadScene(0);
		Engine.Frame();

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// A blank line prints an empty line, and any exception from a command is printed after
			// "> " while reading goes on.
			try
			{
				Console.WriteLine(words.Length > 0 ? Run(words) : "");
			}
			catch (Exception e)
			{
				Console.WriteLine("> " + e);
			}
		}
		return 0;
	}

	/// <summary>A clean engine with the game's scenes registered; the device keeps its data in dataPath.</summary>
	public static void Start(string dataPath)
	{
		Engine.Reset(Path.GetFullPath(dataPath));
		Scenes.Register();
	}

	public static string Run(string[] words)
	{
		switch (words[0])
		{
			case "frames":
				// A count of 0 or less runs no frame but still reports the time.
				for (int i = int.Parse(words[1]); i > 0; i--)
				{
					Engine.Frame();
				}
				return "> time " + Time.time.ToString("F2", CultureInfo.InvariantCulture) + " s";
			case "play":
				for (int i = int.Parse(words[1]); i > 0; i--)
				{
					TapLargestTarget();
					Engine.Frame();
				}
				return "> time " + Time.time.ToString("F2", CultureInfo.InvariantCulture) + " s";
			case "tap":
				// Invariant parsing reads 1.5 the same on every locale; y counts up from the
				// bottom, as in the tap points that screen prints.
				Engine.Tap(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
				return "> tap in the next frame";
			case "send":
				return "> sent to " + Engine.Send(words[1], words.Skip(2).ToArray()) + " behaviours";
			case "load":
				Application.LoadLevel(int.Parse(words[1]));
				return "> scene " + words[1] + " loads at the end of the next frame";
			case "screen":
				return string.Join(Environment.NewLine, Screenshot());
			case "prefs":
				return string.Join(Environment.NewLine, PlayerPrefs.Dump());
			default:
				return "> commands: frames N, play N, tap X Y, send METHOD [ARG...], load N, screen, prefs";
		}
	}

	static Camera ViewCamera()
	{
		// Camera.main is null in the menu scene, whose cameras carry no MainCamera tag, so the
		// first enabled camera is used instead; with none enabled, the result is null.
		return Camera.main ?? (Camera)UnityEngine.Object.FindObjectsOfType(typeof(Camera)).Cast<Camera>().FirstOrDefault(c => c.enabled);
	}

	/// <summary>What the last frame drew, and each visible sprite, with the point to tap (y up from the bottom).</summary>
	public static IEnumerable<string> Screenshot()
	{
		foreach (Drawn d in Engine.Drawn)
		{
			// Drawn rects have y down from the top, so the tap y is flipped: y 100 and height 50
			// on a 1280-high screen give 1280 - 100 - 25 = 1155.
			yield return string.Format(CultureInfo.InvariantCulture, "{0} {1}\"{2}\"{9} at {3:F0},{4:F0} {5:F0}x{6:F0}, tap {7:F0} {8:F0}", d.Kind,
				d.Enabled ? "" : "(disabled) ", (d.Text ?? "").Replace("\n", "\\n"), d.Rect.x, d.Rect.y, d.Rect.width, d.Rect.height,
				d.Rect.x + d.Rect.width / 2, Screen.height - d.Rect.y - d.Rect.height / 2, d.Style == null ? "" : " [" + d.Style + "]");
		}
		foreach (KeyValuePair<GameObject, Rect> s in Sprites())
		{
			// A sprite's rect already holds its centre, so its x and y are printed as the tap
			// point unchanged.
			yield return string.Format(CultureInfo.InvariantCulture, "sprite \"{0}\" ({1}) {2:F0}x{3:F0}, tap {4:F0} {5:F0}", s.Key.name,
				s.Key.GetComponent<SpriteRenderer>().sprite.name, s.Value.width, s.Value.height, s.Value.x, s.Value.y);
		}
	}

	/// <summary>Each sprite on screen: its centre in tap coordinates and its size in pixels.</summary>
	public static Dictionary<GameObject, Rect> Sprites()
	{
		Dictionary<GameObject, Rect> sprites = new Dictionary<GameObject, Rect>();
		Camera camera = ViewCamera();
		foreach (GameObject go in Engine.Objects)
		{
			SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
			if (renderer == null || renderer.sprite == null || go.transform.localScale.x == 0f || camera == null)
			{
				continue;
			}
			Vector3 centre = camera.WorldToScreenPoint(go.transform.position);
			// Pixels per world unit: an orthographic size of 6.4 on a 1280-high screen gives 100,
			// so a 1.5-unit sprite at scale 1 is 150 pixels wide.
			float pixels = Screen.height / (2f * camera.orthographicSize);
			Rect rect = new Rect(centre.x, centre.y, renderer.sprite.bounds.size.x * Math.Abs(go.transform.localScale.x) * pixels,
				renderer.sprite.bounds.size.y * Math.Abs(go.transform.localScale.y) * pixels);
			// Only the centre is tested, so a sprite half off the screen is still listed while its
			// centre is on it.
			if (centre.x >= 0 && centre.x <= Screen.width && centre.y >= 0 && centre.y <= Screen.height)
			{
				sprites[go] = rect;
			}
		}
		return sprites;
	}

	/// <summary>Taps the largest zombie, boss or health pack that has grown, where no trap lies over it.</summary>
	public static void TapLargestTarget()
	{
		Camera camera = Camera.main;
		// The largest x scale above 0.2 wins, and OrderByDescending keeps ties in Engine.Objects
		// order, so the first of them is chosen.
		GameObject best = Engine.Objects.Where(go => (go.GetComponent<Target>() != null || go.GetComponent<TargetBoss>() != null
			|| go.GetComponent<TargetHealth>() != null) && go.transform.localScale.x > 0.2f)
			.OrderByDescending(go => go.transform.localScale.x).FirstOrDefault();
		// The tap goes ahead only when the collider found at the target's centre is its own, and
		// only with a MainCamera, so play taps nothing in the menu.
		if (camera != null && best != null && Physics2D.OverlapPoint(best.transform.position) == best.GetComponent<Collider2D>())
		{
			Vector3 point = camera.WorldToScreenPoint(best.transform.position);
			Engine.Tap(point.x, point.y);
		}
	}
}
