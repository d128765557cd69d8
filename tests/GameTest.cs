// Each test starts from a clean engine and a fresh data folder, with the scenes that the start
// builds, and reads what the game shows, keeps and prints.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	protected readonly string DataPath = Path.Combine(Path.GetTempPath(), "hunt-test-" + Guid.NewGuid().ToString("N"));
	readonly TextWriter console = Console.Out;
	protected StringWriter Output = new StringWriter();

	protected GameTest()
	{
		Host.Start(DataPath);
		UnityEngine.Random.InitState(7);
		FB.Logout();
		Console.SetOut(Output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Directory.Delete(DataPath, true);
	}

	/// <summary>Loads a scene as the start does, with the map and mode that the menu would have stored.</summary>
	protected void Load(int scene, int map = 0, int mode = 0)
	{
		PlayerPrefs.SetInt("mapSelected", map);
		PlayerPrefs.SetInt("gameDifficulty", mode);
		Engine.LoadScene(scene);
		Frames(1);
	}

	protected static void Frames(int count) { Host.Run(new[] { "frames", count.ToString() }); }

	/// <summary>Runs frames, tapping the largest grown target in each, until the condition holds.</summary>
	protected static void PlayUntil(Func<bool> condition, int limit = 20000)
	{
		for (int i = 0; i < limit && !condition(); i++)
		{
			Host.TapLargestTarget();
			Engine.Frame();
		}
		Assert.True(condition());
	}

	protected static void FramesUntil(Func<bool> condition, int limit = 20000)
	{
		for (int i = 0; i < limit && !condition(); i++)
		{
			Engine.Frame();
		}
		Assert.True(condition());
	}

	protected static Drawn Shown(string text)
	{
		return Engine.Drawn.FirstOrDefault(d => d.Text == text);
	}

	protected static bool Showing(string text) { return Shown(text) != null; }

	protected static bool Enabled(string text) { return Showing(text) && Shown(text).Enabled; }

	protected static bool ShowingStyle(string style) { return Engine.Drawn.Any(d => d.Style == style); }

	/// <summary>Taps the middle of what was drawn (IMGUI's y runs down, a tap's y up), then runs that frame.</summary>
	protected static void TapDrawn(Drawn d)
	{
		Engine.Tap(d.Rect.x + d.Rect.width / 2, Screen.height - d.Rect.y - d.Rect.height / 2);
		Engine.Frame();
	}

	protected static void TapButton(string text) { TapDrawn(Shown(text)); }

	protected static void TapStyle(string style) { TapDrawn(Engine.Drawn.First(d => d.Style == style)); }

	protected static T Find<T>() where T : Component { return (T)UnityEngine.Object.FindObjectOfType(typeof(T)); }

	protected static GameObject Object(string name) { return Engine.Objects.FirstOrDefault(o => o.name == name); }

	protected static void TapObject(string name)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(Object(name).transform.position);
		Engine.Tap(p.x, p.y);
		Engine.Frame();
	}

	protected string Printed { get { return Output.ToString(); } }

	protected int Count(string text)
	{
		return Printed.Split('\n').Count(l => l.Contains(text));
	}

	protected void ClearOutput() { Output.GetStringBuilder().Clear(); }

	protected static bool Lost() { return Showing("San Francisco Lost!"); }
}
