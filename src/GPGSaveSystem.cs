using UnityEngine;
using System;
using System.Reflection;
using System.Text.Json;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using GooglePlayGames.Native;

/// <summary>
/// Signs in, saves the records of all ten maps to the cloud after every result, and on sign-in
/// restores each saved record that beats the one on this device.
/// </summary>
public class GPGSaveSystem : MonoBehaviour, OnStateLoadedListener
{
	// PlayerPrefs key and AZHSaveGameData field of each record, both followed by the map's 01 to 10.
	private static readonly string[] recordKeys = {"HighScoreMap", "ReactionTimeMap", "PrecisionMap", "ComboMap", "DaysSurvived"};
	private static readonly string[] recordFields = {"highScores", "bestReactionTimes", "bestPrecisions", "bestCombos", "bestDays"};
	private static readonly JsonSerializerOptions serializerOptions = new JsonSerializerOptions { IncludeFields = true };

	// Static, so the total outlives the scene loads between saves.
	private static TimeSpan timeTotalPlayed;

	private AppStateClient appState;
	private float lastSaveTime;

	void Start()
	{
		appState = new SavedGameClient();
		lastSaveTime = Time.time;
		RetryLogin();
	}

	public void RetryLogin()
	{
		if(!Social.localUser.authenticated)
		{
			Social.localUser.Authenticate((bool success) => {
				if(success)
				{
					appState.LoadState(0, this);
				}
				else
				{
					Debug.Log("GPGSaveSystem - sign-in failed");
				}
			});
		}
	}

	public void SaveTheGameAfterResult()
	{
		if(!Social.localUser.authenticated)
		{
			Debug.Log("GPGSaveSystem - not signed in, nothing saved");
			return;
		}

		AZHSaveGameData data = new AZHSaveGameData();
		for(int map = 1; map <= 10; map++)
		{
			for(int i = 0; i < recordKeys.Length; i++)
			{
				FieldInfo field = RecordField(i, map);
				string key = recordKeys[i] + map.ToString("00");
				if(field.FieldType == typeof(int))
				{
					field.SetValue(data, PlayerPrefs.GetInt(key));
				}
				else
				{
					field.SetValue(data, PlayerPrefs.GetFloat(key));
				}
			}
		}

		timeTotalPlayed += TimeSpan.FromSeconds(Time.time - lastSaveTime);
		lastSaveTime = Time.time;
		data.TimeTotalPlayed = timeTotalPlayed;

		appState.UpdateState(0, JsonSerializer.SerializeToUtf8Bytes(data, serializerOptions), this);
	}

	public void OnStateLoaded(bool success, int slot, byte[] data)
	{
		if(!success)
		{
			Debug.Log("GPGSaveSystem - nothing to load from slot " + slot);
			return;
		}

		AZHSaveGameData saved = JsonSerializer.Deserialize<AZHSaveGameData>(data, serializerOptions);
		timeTotalPlayed = saved.TimeTotalPlayed;

		// The rules of Score: higher wins, but for reaction time lower wins and 0 means none.
		for(int map = 1; map <= 10; map++)
		{
			for(int i = 0; i < recordKeys.Length; i++)
			{
				string key = recordKeys[i] + map.ToString("00");
				object value = RecordField(i, map).GetValue(saved);
				if(value is int)
				{
					if((int)value > PlayerPrefs.GetInt(key))
					{
						PlayerPrefs.SetInt(key, (int)value);
					}
				}
				else
				{
					float cloud = (float)value;
					float local = PlayerPrefs.GetFloat(key);
					bool better = recordKeys[i] == "ReactionTimeMap" ? cloud != 0 && (local == 0 || cloud < local) : cloud > local;
					if(better)
					{
						PlayerPrefs.SetFloat(key, cloud);
					}
				}
			}
		}
		Debug.Log("GPGSaveSystem - records restored, time played " + timeTotalPlayed);
	}

	public void OnStateSaved(bool success, int slot)
	{
		Debug.Log("GPGSaveSystem - slot " + slot + (success ? " saved" : " not saved"));
	}

	static FieldInfo RecordField(int record, int map)
	{
		return typeof(AZHSaveGameData).GetField(recordFields[record] + map.ToString("00"));
	}
}
