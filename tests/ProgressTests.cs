/*
 * Plays the hunt scene, level 1, frame by frame and checks how days advance, what winning a map
 * unlocks and reports, and how boss fights hold the day counter. PlayUntil and FramesUntil step
 * frames until a drawn text or a logged line appears, so the timing asserts read Time.time at that
 * moment.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ProgressTests : GameTest
{
	[Fact]
	public void ADayPassesEveryFewSecondsByMapAndMode()
	{
		Load(1);
		FramesUntil(() => Showing("Day: 1 / 30"));
		// On map 0 in mode 0, the first day arrives at about 4.8 seconds.
		Assert.Equal(4.8f, Time.time, 1);

		Load(1, map: 3, mode: 1);
		float start = Time.time;
		Assert.True(Showing("Day: 0 / 60"));
		Assert.True(Showing("Hunt zombies for 60 days!"));
		FramesUntil(() => Showing("Day: 1 / 60"));
		// Map 3 in mode 1 gives 3.9 + 3 / 7.5 = 4.3 seconds to the first day. Time.time keeps
		// running across loads, so the time is measured from start.
		Assert.Equal(3.9f + 3 / 7.5f, Time.time - start, 1);
	}

	[Fact]
	public void TheThirtiethDayWinsTheMapUnlocksTheNextAndReportsTheAchievementOnAndroid()
	{
		Load(1);
		PlayUntil(() => Showing("San Francisco Cleared!"));
		Assert.Equal(1, Count("[sound] Hunt Cleared"));
		// Clearing the first map sets MapUnlocked01, the flag behind the Los Angeles button that
		// is tapped below.
		Assert.Equal(1, PlayerPrefs.GetInt("MapUnlocked01"));
		FramesUntil(() => Showing("Los Angeles Unlocked!") && Enabled("Main Menu"));
		Assert.True(Showing("Day: 30 / 30"));
		Assert.Contains("Achievement 1 successfully given", Printed);

		TapStyle("AchievementButtonGUIStyle");
		Assert.Contains("[social] achievements: GPG_ACHIEVEMENT_ID_01 100%", Printed);
		TapStyle("LeaderboardButtonGUIStyle");
		// The leaderboard report carries the stored high score, so the expected text is built from
		// PlayerPrefs and not fixed.
		Assert.Contains("[social] leaderboards: GPG_LEADERBOARD_ID_01 " + PlayerPrefs.GetInt("HighScoreMap01"), Printed);

		TapButton("Los Angeles");
		Frames(1);
		Assert.Equal(1, Engine.LoadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("mapSelected"));
		Assert.Single(Engine.Objects, o => o.name == "Background Los Angeles");
	}

	[Fact]
	public void OffAndroidNoAchievementIsReported()
	{
		// Only the platform differs from the Android case, so the missing achievement and score
		// lines tie reporting to Android.
		Application.platform = RuntimePlatform.LinuxPlayer;
		Load(1);
		PlayUntil(() => Showing("San Francisco Cleared!"));
		Assert.DoesNotContain("Achievement 1", Printed);
		Assert.DoesNotContain("Score ", Printed);
	}

	[Fact]
	public void ABossFightStopsTheDaysAndIsWonByTappingTheBossDown()
	{
		Load(1);
		PlayUntil(() => Count("BossFightController - BossFightStart") == 1);
		// The day text is captured when the boss fight starts. It must stay unchanged through the
		// intro and until the boss is down, and change only once the days resume.
		string day = Engine.Drawn.First(d => d.Text.StartsWith("Day: ")).Text;
		FramesUntil(() => Showing("Boss") && Engine.Drawn.Any(d => d.Text == "Boss" && d.Rect.x == 0f));
		Assert.Equal(1, Count("[sound] Intro"));
		Assert.Equal(day, Engine.Drawn.First(d => d.Text.StartsWith("Day: ")).Text);

		PlayUntil(() => Count("HealthBarBoss - MoveOutside") == 1);
		Assert.Equal(1, Count("[sound] Boss Down"));
		Assert.True(Count("[sound] Boss Hit") >= 10);
		Assert.Equal(2, Count("BossFightController - BossFightInit"));
		Assert.Equal(day, Engine.Drawn.First(d => d.Text.StartsWith("Day: ")).Text);

		PlayUntil(() => Engine.Drawn.First(d => d.Text.StartsWith("Day: ")).Text != day);
	}

	[Fact]
	public void ABossLeftToGrowOutHurtsThePlayerOrEndsTheHunt()
	{
		Load(1);
		PlayUntil(() => Count("Boss: BarIn") == 1);
		// Either outcome ends the wait: a hit on the player or a lost hunt.
		FramesUntil(() => Count("PlayerHitByBoss") > 0 || Lost());
	}
}
