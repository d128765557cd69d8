/*
 * Runs the hunt scene (scene 1) with a chosen map and mode, then plays it frame by frame. Targets,
 * packs and traps are tapped through the camera's world-to-screen mapping. Each test asserts on
 * three things: the GUI drawn in the last frame, the sound and health lines printed to the
 * console, and the objects and components that remain live.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HuntTests : GameTest
{
	/// <summary>
	/// Attach names each GUIStyle field's style after the field, so the score label is found
	/// through the component's field named ScoreTextStyle.
	/// </summary>
	static string ScoreShown { get { return Engine.Drawn.First(d => d.Style == "ScoreTextStyle").Text; } }

	/// <summary>
	/// The bar's back and its fill are both textures named "Health ..."; excluding "Health Back"
	/// leaves the coloured fill (Green, Orange or Red).
	/// </summary>
	static Drawn HealthBarFill { get { return Engine.Drawn.First(d => d.Text.StartsWith("Health ") && d.Text != "Health Back"); } }

	[Fact]
	public void OnlyTheSelectedMapsBackgroundStaysAndFillsTheScreenWithMusicUnlessMuted()
	{
		Load(1, map: 4);
		GameObject[] backgrounds = Engine.Objects.Where(o => o.name.StartsWith("Background ")).ToArray();
		Assert.Equal(new[] { "Background Houston" }, backgrounds.Select(o => o.name));
		Vector3 size = backgrounds[0].GetComponent<SpriteRenderer>().sprite.bounds.size;
		// With an orthographic size of 5, the camera sees 10 world units of height, and a 720x1280
		// screen is 10 * 720 / 1280 = 5.625 units wide, so the scaled sprite must match both.
		Assert.Equal(5.625f, size.x * backgrounds[0].transform.localScale.x, 3);
		Assert.Equal(10f, size.y * backgrounds[0].transform.localScale.y, 3);
		Assert.Equal(1, Count("[sound] Hunt Music"));

		PlayerPrefs.SetInt("MusicMuted", 1);
		Load(1, map: 4);
		// Output is not cleared between the two loads, so the count staying at 1 means the muted
		// reload printed no music line.
		Assert.Equal(1, Count("[sound] Hunt Music"));
	}

	[Fact]
	public void ATappedTargetScoresAndOneThatGrowsFullHurtsThePlayer()
	{
		Load(1);
		Frames(40);
		Assert.True(Object("Target 1").transform.localScale.x > 0.2f);
		TapObject("Target 1");
		Assert.Equal(1, Count("[sound] Zombie Hit"));
		// A hit target is shrunk back to zero scale at once, and the score shown passes 50.
		Assert.Equal(0f, Object("Target 1").transform.localScale.x);
		Assert.True(int.Parse(ScoreShown) > 50);

		FramesUntil(() => Count("[sound] Zombie Bite") > 0);
		Assert.Contains("PlayerHitByZombie - healthBarCurrent: 95", Printed);
	}

	[Fact]
	public void HarderModesSpawnMoreTargetsAndHitHarder()
	{
		Load(1);
		Frames(1);
		// Four targets are live in the default mode and six in mode 2; the bite in mode 2 leaves
		// 85 health where the default mode leaves 95.
		Assert.Equal(4, UnityEngine.Object.FindObjectsOfType(typeof(Target)).Length);

		Load(1, mode: 2);
		Frames(1);
		Assert.Equal(6, UnityEngine.Object.FindObjectsOfType(typeof(Target)).Length);
		FramesUntil(() => Count("PlayerHitByZombie") > 0);
		Assert.Contains("PlayerHitByZombie - healthBarCurrent: 85", Printed);
	}

	[Fact]
	public void TenHitsOnATargetRaiseTheStageSoItGrowsFasterAndTheNextTargetJoins()
	{
		Load(1);
		Target first = Find<Target>();
		Frames(120);
		float counter = first.ScalingCounter;
		Assert.Equal(0f, Object("Target 3").transform.localScale.x);
		for (int hit = 0; hit < 10; hit++)
		{
			// The tap waits for the target to grow past 0.1, because OverlapPoint rejects a
			// collider of zero width or height and a tap on a shrunk target would miss.
			FramesUntil(() => Object("Target 1").transform.localScale.x > 0.1f);
			TapObject("Target 1");
			Frames(2);
		}
		Frames(1);
		// After ten hits, ScalingCounter is 3 lower than it was, and Target 3, still at zero scale
		// before the hits, has started to grow.
		Assert.Equal(counter - 3f, first.ScalingCounter);
		Assert.True(Object("Target 3").transform.localScale.x > 0f);
	}

	[Fact]
	public void OnTheFirstMapTargetsGrowInPlaceUntilDayFiveThenDrift()
	{
		Load(1);
		Frames(2);
		Vector3 start = Object("Target 1").transform.position;
		Frames(30);
		Assert.Equal(start.x, Object("Target 1").transform.position.x);

		PlayUntil(() => Showing("Day: 5 / 30"));
		Frames(1);
		start = Object("Target 1").transform.position;
		Frames(3);
		Assert.NotEqual(start, Object("Target 1").transform.position);
	}

	[Fact]
	public void HealthDropsThroughOrangeAndRedWithAHeartbeatUntilTheHuntIsLost()
	{
		Load(1);
		Assert.Equal("Health Green", HealthBarFill.Text);
		FramesUntil(() => HealthBarFill.Text == "Health Orange");
		float health = LastHealth();
		Assert.InRange(health, 30f, 69f);
		// The fill's width is proportional to health out of 630 pixels; for example, 50 health
		// gives 315.
		Assert.Equal(health / 100f * 630f, HealthBarFill.Rect.width, 1);
		FramesUntil(() => HealthBarFill.Text == "Health Red");
		Assert.Equal(1, Count("[sound] Heartbeat"));
		FramesUntil(Lost);
		Assert.Equal(1, Count("[sound] Hunt Lost"));
	}

	float LastHealth()
	{
		// Reads the value from the last printed line containing healthBarCurrent, taking the text
		// after its final space.
		return float.Parse(Printed.Split('\n').Last(l => l.Contains("healthBarCurrent")).Split(' ').Last());
	}

	[Fact]
	public void AHealthPackRestoresHalfAndATrapTakesHealth()
	{
		Load(1);
		FramesUntil(() => Object("Health Pack").transform.localScale.x > 0.3f);
		float before = LastHealth();
		TapObject("Health Pack");
		// A pack adds 50 but never takes health above 100, so from 80 the result is 100, not 130.
		Assert.Equal(System.Math.Min(before + 50f, 100f), LastHealth());
		Assert.Equal(1, Count("[sound] Health Pickup"));

		FramesUntil(() => Object("Trap 1").transform.localScale.x > 0.3f);
		before = LastHealth();
		TapObject("Trap 1");
		Assert.Equal(1, Count("[sound] Trap Hit"));
		Assert.Equal(before - 5f, LastHealth());
	}
}
