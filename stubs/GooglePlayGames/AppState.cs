// The Google Play Games plug-in's saved-state pieces that src/GooglePlayGames uses (written from
// the game's calls), and a stand-in of Google's saved-games server, which is not rebuilt.
using System;
using System.IO;
using UnityEngine;

namespace GooglePlayGames.Native
{
	public interface AppStateClient
	{
		void LoadState(int slot, GooglePlayGames.BasicApi.OnStateLoadedListener listener);
		void UpdateState(int slot, byte[] data, GooglePlayGames.BasicApi.OnStateLoadedListener listener);
	}
}

namespace GooglePlayGames.BasicApi
{
	/// <summary>What a caller hears back: a slot loaded, or a slot saved.</summary>
	public interface OnStateLoadedListener
	{
		void OnStateLoaded(bool success, int slot, byte[] data);
		void OnStateSaved(bool success, int slot);
	}
}

namespace GooglePlayGames.OurUtils
{
	public static class Misc
	{
		public static T CheckNotNull<T>(T value)
		{
			if (value == null)
			{
				throw new ArgumentNullException();
			}
			return value;
		}
	}
}

namespace GooglePlayGames.BasicApi.SavedGame
{
	/// <summary>Stand-in of the saved-games server: each slot's bytes are kept in a file of the data folder.</summary>
	public class SavedGameClient : GooglePlayGames.Native.AppStateClient
	{
		static string SlotPath(int slot)
		{
			return Path.Combine(Application.persistentDataPath, "saved-games", "slot" + slot + ".bin");
		}

		public void LoadState(int slot, OnStateLoadedListener listener)
		{
			string path = SlotPath(slot);
			if (File.Exists(path))
			{
				listener.OnStateLoaded(true, slot, File.ReadAllBytes(path));
			}
			else
			{
				listener.OnStateLoaded(false, slot, null);
			}
		}

		public void UpdateState(int slot, byte[] data, OnStateLoadedListener listener)
		{
			string path = SlotPath(slot);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllBytes(path, data);
			listener.OnStateSaved(true, slot);
		}
	}
}
