/*
 * Checks that the game's texts follow Application.systemLanguage, and that the state client
 * without support rejects its calls. Each test sets the language before Load, so the scene picks
 * up its strings when it starts. Arabic phrases are compared in reversed character order, and a
 * language with no table of its own keeps the English texts.
 */
using System;
using System.Linq;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native;
using UnityEngine;
using Xunit;

public class LanguageAndLibraryTests : GameTest
{
	/// <summary>
	/// Reverses the character order so an Arabic phrase matches the drawn text, which the
	/// assertions expect reversed; for example "ab" becomes "ba".
	/// </summary>
	static string Reversed(string s) { return new string(s.Reverse().ToArray()); }

	[Fact]
	public void ArabicTextsAreReversedAndDrawnWithTheGeneralFont()
	{
		Application.systemLanguage = SystemLanguage.Arabic;
		Load(0);
		// Map names on scene 0 are drawn only after TurnStringsOn, and one frame must pass before
		// they show up in the drawn list.
		Engine.Send("TurnStringsOn");
		Frames(1);
		Assert.True(Showing(Reversed("سان فرانسيسكو")));
		Assert.Equal("LocalizationFontGeneral", Find<CampaignSelection>().MapNamesSytle.font.name);

		Load(1);
		Assert.True(Showing(Reversed("نسبة الصحة")));
		TapStyle("PauseButtonGUIStyle");
		Frames(1);
		Assert.True(Showing(Reversed("تم توقيف القنص!")));
	}

	[Fact]
	public void GermanTextsReplaceTheEnglishOnes()
	{
		Application.systemLanguage = SystemLanguage.German;
		Load(1);
		Assert.True(Showing("Gesundheit") && Showing("Tag: 0 / 30") && Showing("Jage 30 Tage lang Zombies!"));
		TapStyle("PauseButtonGUIStyle");
		Frames(1);
		Assert.True(Showing("Jagd pausiert!") && Showing("Hauptmenü") && Showing("Neustart") && Showing("Reaktionszeit"));
	}

	[Fact]
	public void AnUnlistedLanguageKeepsTheEnglishTexts()
	{
		Application.systemLanguage = SystemLanguage.Icelandic;
		Load(1);
		Assert.True(Showing("Health") && Showing("Day: 0 / 30") && Showing("Hunt zombies for 30 days!"));
	}

	class Listener : OnStateLoadedListener
	{
		public void OnStateLoaded(bool success, int slot, byte[] data) { }
		public void OnStateSaved(bool success, int slot) { }
	}

	[Fact]
	public void TheUnsupportedStateClientThrowsWithItsMessageAndRefusesNone()
	{
		// Both calls must throw NotImplementedException carrying the constructor's message, and a
		// null message must fail at construction with ArgumentNullException.
		AppStateClient client = new UnsupportedAppStateClient("no saved state here");
		Assert.Equal("no saved state here", Assert.Throws<NotImplementedException>(() => client.LoadState(0, new Listener())).Message);
		Assert.Equal("no saved state here", Assert.Throws<NotImplementedException>(() => client.UpdateState(0, new byte[1], new Listener())).Message);
		Assert.Throws<ArgumentNullException>(() => new UnsupportedAppStateClient(null));
		Assert.Equal("0.9.11", PluginVersion.VersionString);
	}
}
