/*
 * Checks the pause and result screens of the hunt: time scale, ads, sound switches kept in
 * PlayerPrefs, progression between maps and modes, social sharing and the cloud save. Log lines
 * and drawn texts are the observable output, so most asserts count entries or search the printed
 * log. The last test copies a saved slot into a second data directory and loads the menu there,
 * expecting the better of each local and saved record to be kept.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreensTests : GameTest
{
	void PauseHunt()
	{
		TapStyle("PauseButtonGUIStyle");
		Frames(1);
	}

	/// <summary>
	/// Lets one day pass, then waits for the lost hunt and an enabled Main Menu button, so callers
	/// start from the finished result screen.
	/// </summary>
	void LoseHunt()
	{
		PlayUntil(() => Showing("Day: 1 / 30"));
		FramesUntil(() => Lost() && Enabled("Main Menu"));
	}

	[Fact]
	public void PauseStopsEveryObjectDarkensTheScreenWithABannerAndContinueResumes()
	{
		Load(1);
		Frames(30);
		PauseHunt();
		// The scale is read after pausing, and 30 frames later it must be unchanged because a
		// timeScale of 0 freezes the growth.
		float scale = Object("Target 1").transform.localScale.x;
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Showing("Hunt Paused!") && Showing("Black") && Showing("Reaction Time") && Showing("Main Menu") && Showing("Restart"));
		Assert.Equal(1, Count("[ads] banner shown"));
		Assert.Equal(1, Count("[sound] Click"));
		Frames(30);
		Assert.Equal(scale, Object("Target 1").transform.localScale.x);

		TapButton("Continue");
		Frames(5);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Showing("Black"));
		Assert.True(Object("Target 1").transform.localScale.x > scale);

		// Losing application focus pauses the hunt just as the button does.
		Engine.Send("OnApplicationPause");
		Frames(1);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Showing("Hunt Paused!"));
	}

	[Fact]
	public void TheSoundAndMusicSwitchesAreKeptAndTheMusicStopsAndStartsAtOnce()
	{
		Load(1);
		PauseHunt();
		TapStyle("soundUnmutedButtonGUIStyle");
		Assert.Equal(1, PlayerPrefs.GetInt("SoundMuted"));
		TapStyle("musicUnmutedButtonGUIStyle");
		Assert.Equal(1, PlayerPrefs.GetInt("MusicMuted"));
		// Muting the music mutes the background AudioSource at once, before the next frame.
		Assert.True(Find<Background>().GetComponent<AudioSource>().mute);
		Frames(1);
		TapStyle("musicMutedButtonGUIStyle");
		Assert.Equal(0, PlayerPrefs.GetInt("MusicMuted"));
		// Unmuting restarts the hunt music, which gives a second play after the one at load.
		Assert.Equal(2, Count("[sound] Hunt Music"));
		TapButton("Continue");
		FramesUntil(() => Object("Target 1").transform.localScale.x > 0.3f);
		TapObject("Target 1");
		// Sound is still muted, so hitting a target logs no hit sound.
		Assert.Equal(0, Count("[sound] Zombie Hit"));

		PauseHunt();
		TapButton("Restart");
		Frames(2);
		PauseHunt();
		// After a restart the sound switch still shows as muted, because the setting is read back
		// from PlayerPrefs.
		Assert.True(ShowingStyle("soundMutedButtonGUIStyle"));
		TapStyle("soundMutedButtonGUIStyle");
		Assert.Equal(0, PlayerPrefs.GetInt("SoundMuted"));
	}

	[Fact]
	public void TheResultSlidesInWithItsSoundAnInterstitialAndTheButtonsOnceTheAdIsDone()
	{
		Load(1);
		LoseHunt();
		Assert.Equal(1, Count("[sound] Hunt Lost"));
		Assert.True(Count("[sound] Intro") >= 1);
		Assert.True(Showing("Reaction Time") && Showing("Restart"));
		// One interstitial shows with the result screen, and a second one shows on leaving for the
		// menu.
		Assert.Equal(1, Count("[ads] interstitial shown"));
		Assert.False(Showing("Los Angeles"));

		TapButton("Main Menu");
		Frames(2);
		Assert.Equal(2, Count("[ads] interstitial shown"));
		Assert.Equal(0, Engine.LoadedLevel);
		// A lost hunt leaves mapSelected on the map that was played, map 0.
		Assert.Equal(0, PlayerPrefs.GetInt("mapSelected"));
	}

	[Fact]
	public void AfterTheLastMapTheNextModeStarts()
	{
		Load(1, map: 9);
		PlayUntil(() => Showing("New York Cleared!") && Enabled("Main Menu"));
		Assert.True(Showing("Increase the difficulty!"));
		TapButton("Start Nightmare");
		Frames(1);
		// Clearing the last map, 9, resets the selection to map 0 and raises gameDifficulty to 1,
		// where a hunt lasts 60 days.
		Assert.Equal(0, PlayerPrefs.GetInt("mapSelected"));
		Assert.Equal(1, PlayerPrefs.GetInt("gameDifficulty"));
		Assert.True(Showing("Day: 0 / 60"));
	}

	[Fact]
	public void AfterAWinMainMenuSelectsTheNextMap()
	{
		Load(1, map: 5);
		PlayUntil(() => Showing("New Orleans Cleared!") && Enabled("Main Menu"));
		TapButton("Main Menu");
		Frames(2);
		Assert.Equal(0, Engine.LoadedLevel);
		// A win on map 5 makes the menu select map 6.
		Assert.Equal(6, PlayerPrefs.GetInt("mapSelected"));
	}

	[Fact]
	public void FacebookConnectLoadsThePlayerInviteSendsARequestAndShareAResult()
	{
		FB.FirstName = "Dana";
		Load(1);
		PauseHunt();
		TapButton("Connect");
		Frames(2);
		Assert.Equal("Dana", FacebookHandler.Username);
		Assert.Equal("blank.png", FacebookHandler.UserTexture.name);
		TapButton("Invite");
		Assert.Contains("Become a Zombie Hunter!", Printed);

		TapButton("Continue");
		LoseHunt();
		TapButton("Share");
		int days = PlayerPrefs.GetInt("DaysSurvived01");
		// The shared post is built from the map name and from the days and score stored for map 0
		// under the suffix 01.
		Assert.Contains("[facebook] post \"San Francisco\": I survived " + days + " days and scored " + PlayerPrefs.GetInt("HighScoreMap01") + " points.", Printed);
	}

	[Fact]
	public void TheCloudSaveRestoresTheRecordsOnADeviceThatLacksThem()
	{
		Load(1);
		LoseHunt();
		Assert.Contains("GPGSaveSystem - slot 0 saved", Printed);
		int score = PlayerPrefs.GetInt("HighScoreMap01");
		float reaction = PlayerPrefs.GetFloat("ReactionTimeMap01");

		// Host.Start switches to a second data directory that acts as another device, and only the
		// slot file is copied into it.
		string device = DataPath + "-second";
		Host.Start(device);
		Directory.CreateDirectory(Path.Combine(device, "saved-games"));
		File.Copy(Path.Combine(DataPath, "saved-games", "slot0.bin"), Path.Combine(device, "saved-games", "slot0.bin"));
		// A better local score and a worse local reaction time are set. After the menu loads, the
		// score is kept and the reaction time comes from the save, while the missing days and
		// precision are filled in.
		PlayerPrefs.SetInt("HighScoreMap01", score + 1);
		PlayerPrefs.SetFloat("ReactionTimeMap01", reaction + 1f);
		Load(0);
		Directory.Delete(device, true);
		Assert.Equal(score + 1, PlayerPrefs.GetInt("HighScoreMap01"));
		Assert.Equal(reaction, PlayerPrefs.GetFloat("ReactionTimeMap01"));
		Assert.True(PlayerPrefs.GetInt("DaysSurvived01") > 0);
		Assert.True(PlayerPrefs.GetFloat("PrecisionMap01") > 0f);
	}
}
