/*
 * Drives the menu scene, level 0, through messages sent to its objects and checks the map layout,
 * the camera glide, the stored selection and the map card text. Camera x positions are compared
 * against multiples of one screen width in world units, so map i sits at i times that width.
 * PlayerPrefs link the menu to these checks: mapSelected records the focused map, and the per-map
 * record keys feed the card.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// An orthographic size of 5 gives a visible height of 10, and at a 720/1280 aspect the width
	/// is 10 * 0.5625 = 5.625 world units.
	/// </summary>
	const float ScreenWidthInWorld = 5.625f; // 720x1280 with an orthographic size of 5

	Camera CampaignCamera { get { return Find<CampaignSelection>().CampaignCamera; } }

	[Fact]
	public void MenuMusicPlaysUnlessMusicIsMuted()
	{
		Load(0);
		Assert.Equal(1, Count("[sound] Menu Music"));

		PlayerPrefs.SetInt("MusicMuted", 1);
		Load(0);
		Assert.Equal(1, Count("[sound] Menu Music"));
	}

	[Fact]
	public void TheTenMapsFillOneScreenEachSideBySideAndBecomeTheCampaignStages()
	{
		Load(0, map: 3);
		GameObject[] maps = Find<CampaignSelection>().CampaignMapObjects;

		for (int i = 0; i < maps.Length; i++)
		{
			Vector3 size = maps[i].GetComponent<SpriteRenderer>().sprite.bounds.size;
			// Each sprite is scaled to one screen width and the full height of 10, and the sprites
			// are placed edge to edge.
			Assert.Equal(ScreenWidthInWorld, size.x * maps[i].transform.localScale.x, 3);
			Assert.Equal(10f, size.y * maps[i].transform.localScale.y, 3);
			Assert.Equal(i * ScreenWidthInWorld, maps[i].transform.position.x, 3);
		}

		// MoveCameraToMap jumps to the map given at load, map 3, so the camera lands at 3 * 5.625
		// = 16.875.
		Engine.Send("MoveCameraToMap", "1");
		Assert.Equal(3 * ScreenWidthInWorld, CampaignCamera.transform.position.x, 3);
	}

	[Fact]
	public void BrowsingGlidesToAStageStoresTheMapAndPlaysTheSwitchSound()
	{
		Load(0);
		Engine.Send("SwitchCamera", "1");
		Assert.True(CampaignCamera.enabled);
		Assert.False(Find<CameraHandler>().AvailableCameras[0].enabled);

		Engine.Send("MoveCameraToRight", "1");
		// 25 frames give the glide time to finish, so the camera then rests on map 1 at x = 5.625.
		Frames(25);
		Assert.Equal(ScreenWidthInWorld, CampaignCamera.transform.position.x, 3);
		Assert.Equal(1, PlayerPrefs.GetInt("mapSelected"));
		Assert.Equal(1, Count("[sound] Map Switch"));

		// A drag of -100 pixels moves the camera 2.5 world units to the right, to 8.125.
		// MoveCameraToNearest then snaps back to map 1 without a second switch sound.
		Engine.Send("MoveCamera", "1", "-100,0");
		Assert.Equal(ScreenWidthInWorld + 2.5f, CampaignCamera.transform.position.x, 3);
		Engine.Send("MoveCameraToNearest", "1");
		Frames(25);
		Assert.Equal(ScreenWidthInWorld, CampaignCamera.transform.position.x, 3);
		Assert.Equal(1, Count("[sound] Map Switch"));
	}

	[Fact]
	public void DraggingStopsAtBothEndsOfTheRowAndTheEndStagesHaveNoFurtherNeighbour()
	{
		Load(0);
		// An oversized drag is clamped at the last map, x = 9 * 5.625 = 50.625. Moving right from
		// there keeps map 9 and plays no sound, because there is no neighbour.
		Engine.Send("MoveCamera", "1", "-100000,0");
		Assert.Equal(9 * ScreenWidthInWorld, CampaignCamera.transform.position.x, 3);
		Engine.Send("MoveCameraToRight", "1");
		Frames(25);
		Assert.Equal(9, PlayerPrefs.GetInt("mapSelected"));
		Assert.Equal(0, Count("[sound] Map Switch"));

		Engine.Send("MoveCamera", "1", "100000,0");
		Assert.Equal(0f, CampaignCamera.transform.position.x, 3);
		Engine.Send("MoveCameraToLeft", "1");
		Assert.Equal(0, PlayerPrefs.GetInt("mapSelected"));
		Assert.Equal(0, Count("[sound] Map Switch"));
	}

	[Fact]
	public void TheMapCardShowsTheFocusedMapsRecordsOnceItHasAScore()
	{
		Load(0);
		Engine.Send("TurnStringsOn");
		Frames(1);
		// Only the focused map's name is drawn while no score is stored for it.
		Assert.Equal(new[] { "San Francisco" }, Engine.Drawn.Select(d => d.Text));

		// Record keys use the suffix 02 while mapSelected counts from 0, so moving right to index
		// 1 shows these records.
		PlayerPrefs.SetInt("HighScoreMap02", 1200);
		PlayerPrefs.SetFloat("ReactionTimeMap02", 0.25f);
		PlayerPrefs.SetFloat("PrecisionMap02", 0.75f);
		PlayerPrefs.SetInt("ComboMap02", 14);
		PlayerPrefs.SetInt("DaysSurvived02", 7);
		Engine.Send("MoveCameraToRight", "1");
		Frames(1);
		foreach (string text in new[] { "Los Angeles", "Highest Score", "1200 ", "Reaction Time", "0.25 s", "Precision", "75 %", "Highest Combo", "14 ", "Days Survived", "7 " })
		{
			Assert.True(Showing(text), text);
		}

		// A reaction time of zero is shown as a dash instead of "0 s".
		PlayerPrefs.SetFloat("ReactionTimeMap02", 0f);
		Frames(1);
		Assert.True(Showing("-"));

		Engine.Send("TurnStringsOff");
		Frames(1);
		Assert.Empty(Engine.Drawn);
	}
}
