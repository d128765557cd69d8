/*
 * Plays rounds of the hunt and checks the pause screen statistics, the swoosh throttle, and how
 * per-map records are written to PlayerPrefs when a hunt ends. Records are read back by key
 * suffix, 01 for map 0 and 03 for map 2, and compared with any values stored before the load.
 * Statistic values are found in the drawn list by their position below a label.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests : GameTest
{
	/// <summary>
	/// Returns the nearest text below the label that shares its style and left edge. First throws
	/// if no such text is drawn.
	/// </summary>
	static string StatisticBelow(string label)
	{
		Drawn title = Shown(label);
		return Engine.Drawn.Where(d => d.Style == title.Style && d.Rect.y > title.Rect.y && d.Rect.x == title.Rect.x).OrderBy(d => d.Rect.y).First().Text;
	}

	void HitTarget()
	{
		// Waits until the target has grown past scale 0.3, so the tap lands on a target that can
		// be hit.
		FramesUntil(() => Object("Target 1").transform.localScale.x > 0.3f);
		TapObject("Target 1");
	}

	void Pause()
	{
		TapStyle("PauseButtonGUIStyle");
		Frames(1);
	}

	[Fact]
	public void TheComboEndsWithATapOnNothingAndThePauseScreenShowsTheRoundsStatistics()
	{
		Load(1);
		HitTarget();
		HitTarget();
		Frames(2);
		// A tap at (20, 300) hits nothing and ends the two-hit combo. The later hit starts a new
		// combo, so the best combo stays 2.
		Engine.Tap(20, 300);
		Frames(12);
		HitTarget();
		Pause();
		Assert.Equal("2 ", StatisticBelow("Highest Combo"));
		Assert.EndsWith(" %", StatisticBelow("Precision"));
		Assert.EndsWith(" s", StatisticBelow("Reaction Time"));
		Assert.NotEqual("0 s", StatisticBelow("Reaction Time"));
	}

	[Fact]
	public void ASwooshPlaysAtMostOncePerTenthOfASecondButNotInThePauseCorner()
	{
		Load(1);
		Frames(10);
		Engine.Tap(20, 300);
		Frames(1);
		// The second tap comes one frame later, within a tenth of a second, so only one swoosh
		// plays. After 10 more frames, a third tap plays the second swoosh.
		Engine.Tap(30, 300);
		Frames(1);
		Assert.Equal(1, Count("[sound] Swoosh"));
		Frames(10);
		Engine.Tap(30, 300);
		Frames(1);
		Assert.Equal(2, Count("[sound] Swoosh"));

		// (710, 1270) lies in the top-right pause corner of the 720x1280 screen, where a tap plays
		// no swoosh and logs the pause message instead.
		Engine.Tap(710, 1270);
		Frames(1);
		Assert.Equal(2, Count("[sound] Swoosh"));
		Assert.Contains(" that should be pause", Printed);
	}

	[Fact]
	public void ATapOnThePauseButtonOutsideThePauseCornerKeepsTheCombo()
	{
		Load(1);
		HitTarget();
		HitTarget();
		Frames(2);
		Drawn button = Engine.Drawn.First(d => d.Style == "PauseButtonGUIStyle");
		// Rect y counts from the top while taps count from the bottom, so Screen.height - y -
		// height / 2 hits the button's middle. The x + 4 offset stays inside the button but
		// outside the pause corner.
		Engine.Tap(button.Rect.x + 4, Screen.height - button.Rect.y - button.Rect.height / 2);
		Frames(2);
		TapButton("Continue");
		Frames(12);
		HitTarget();
		Pause();
		// Pausing through the button kept the combo, so the third hit extends it to 3.
		Assert.Equal("3 ", StatisticBelow("Highest Combo"));
	}

	[Fact]
	public void TheRecordsOfALostHuntAreKeptAndShownOnTheMenusMapCard()
	{
		Load(1, map: 2);
		PlayUntil(() => Showing("Day: 2 / 30"));
		FramesUntil(() => Showing("Phoenix Lost!"));
		// The records are read only after the score text is drawn twice on the result screen.
		FramesUntil(() => Engine.Drawn.Count(d => d.Style == "ScoreTextStyle") == 2);
		int score = PlayerPrefs.GetInt("HighScoreMap03");
		Assert.True(score > 0);
		// A new high score is drawn with a trailing " !".
		Assert.True(Showing(score + " !"));
		Assert.True(PlayerPrefs.GetFloat("ReactionTimeMap03") > 0f);
		Assert.Equal(1f, PlayerPrefs.GetFloat("PrecisionMap03"));
		Assert.True(PlayerPrefs.GetInt("ComboMap03") > 1);
		Assert.True(PlayerPrefs.GetInt("DaysSurvived03") >= 2);

		TapButton("Main Menu");
		Frames(2);
		Assert.Equal(0, Engine.LoadedLevel);
		Engine.Send("MoveCameraToMap", "1");
		Engine.Send("TurnStringsOn");
		Frames(1);
		Assert.True(Showing("Phoenix"));
		Assert.True(Showing(score + " "));
		Assert.True(Showing(PlayerPrefs.GetInt("DaysSurvived03") + " "));
	}

	[Fact]
	public void ABeatenRecordIsReplacedAndAnUnbeatenOneKept()
	{
		// The seeded score and precision are higher than this round can reach, while the reaction
		// time of 5 s and the single day survived can be beaten.
		PlayerPrefs.SetInt("HighScoreMap01", 1000000);
		PlayerPrefs.SetFloat("ReactionTimeMap01", 5f);
		PlayerPrefs.SetFloat("PrecisionMap01", 1.2f);
		PlayerPrefs.SetInt("DaysSurvived01", 1);
		Load(1);
		PlayUntil(() => Showing("Day: 2 / 30"));
		FramesUntil(Lost);
		FramesUntil(() => Engine.Drawn.Count(d => d.Style == "ScoreTextStyle") == 2);
		Assert.Equal(1000000, PlayerPrefs.GetInt("HighScoreMap01"));
		Assert.DoesNotContain(Engine.Drawn, d => d.Text.EndsWith(" !"));
		// A lower reaction time wins, so the seeded 5 seconds is replaced by a value below 4.9.
		Assert.InRange(PlayerPrefs.GetFloat("ReactionTimeMap01"), 0.01f, 4.9f);
		Assert.Equal(1.2f, PlayerPrefs.GetFloat("PrecisionMap01"));
		Assert.True(PlayerPrefs.GetInt("DaysSurvived01") >= 2);
	}

	[Fact]
	public void AHuntWithNoHitLeavesReactionAndPrecisionAsTheyWere()
	{
		// With no hit, the reaction time keeps its seeded 0.5, while precision and score stay at
		// zero.
		PlayerPrefs.SetFloat("ReactionTimeMap01", 0.5f);
		Load(1);
		FramesUntil(Lost);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("ReactionTimeMap01"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("PrecisionMap01"));
		Assert.Equal(0, PlayerPrefs.GetInt("HighScoreMap01"));
	}
}
