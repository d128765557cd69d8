using UnityEngine;

/// <summary>
/// Points, combo and the round's statistics. At game over it keeps each figure of the selected map
/// that beats the saved record, under the keys that CampaignSelection reads.
/// </summary>
public class Score : MonoBehaviour
{
	public GUIStyle ScoreTextStyle;

	private int score;
	private int combo;
	private int bestCombo;
	private int timedHits;
	private float reactionSum;
	private float precisionSum;

	private bool scoreHidden;
	private bool resultAllowed;
	private bool newHighScore;

	private Pause pauseObject;
	private StoreScript store;
	private Progress progressObj;

	void Awake()
	{
		ScoreTextStyle.fontSize = (int)(Screen.width * 0.05f);
	}

	void Start()
	{
		pauseObject = FindObjectOfType(typeof(Pause)) as Pause;
		store = FindObjectOfType(typeof(StoreScript)) as StoreScript;
		progressObj = FindObjectOfType(typeof(Progress)) as Progress;
	}

	void OnGUI()
	{
		GUI.depth = 2;

		if(!scoreHidden)
		{
			GUI.Button(new Rect(Screen.width * 0.02f, Screen.height * 0.001f, Screen.width * 0.3f, Screen.width * 0.08f), score + " ", ScoreTextStyle);
		}

		// On the result screen the round's score sits above the statistics, marked when it beat the
		// map's record.
		if(resultAllowed)
		{
			GUI.Button(new Rect(Screen.width * 0.0925f, Screen.height * 0.466f, Screen.width * 0.3f, Screen.width * 0.06f), newHighScore ? score + " !" : score + " ", ScoreTextStyle);
		}
	}

	// Hits with a reaction time (a boss hit passes 0) count toward the averages; a miss ends the combo.
	public void UpdateScore(int points, float reaction, float precision, bool hit)
	{
		if(hit)
		{
			score += points;
			combo++;
			if(combo > bestCombo)
			{
				bestCombo = combo;
			}
			if(reaction > 0)
			{
				timedHits++;
				reactionSum += reaction;
				precisionSum += precision;
			}
		}
		else
		{
			combo = 0;
		}

		pauseObject.UpdateStatistics(score, AverageReaction(), AveragePrecision(), bestCombo);
	}

	public void ComboReset()
	{
		combo = 0;
		pauseObject.UpdateStatistics(score, AverageReaction(), AveragePrecision(), bestCombo);
	}

	float AverageReaction()
	{
		return timedHits > 0 ? reactionSum / timedHits : 0f;
	}

	float AveragePrecision()
	{
		return timedHits > 0 ? precisionSum / timedHits : 0f;
	}

	/// <summary>
	/// Returns {score, reaction, precision, best combo, days} and keeps what beat the map's records.
	/// A record of reaction time is the lowest, and 0 means none yet.
	/// </summary>
	public float[] CheckHighScore()
	{
		scoreHidden = true;

		string suffix = (store.GetIntVariable((int)StoreScript.ELVariables.mapSelected) + 1).ToString("00");
		int days = progressObj.GetDays();

		if(score > PlayerPrefs.GetInt("HighScoreMap" + suffix))
		{
			newHighScore = true;
			PlayerPrefs.SetInt("HighScoreMap" + suffix, score);
		}

		if(timedHits > 0)
		{
			float savedReaction = PlayerPrefs.GetFloat("ReactionTimeMap" + suffix);
			if(savedReaction == 0.0f || AverageReaction() < savedReaction)
			{
				PlayerPrefs.SetFloat("ReactionTimeMap" + suffix, AverageReaction());
			}
			if(AveragePrecision() > PlayerPrefs.GetFloat("PrecisionMap" + suffix))
			{
				PlayerPrefs.SetFloat("PrecisionMap" + suffix, AveragePrecision());
			}
		}

		if(bestCombo > PlayerPrefs.GetInt("ComboMap" + suffix))
		{
			PlayerPrefs.SetInt("ComboMap" + suffix, bestCombo);
		}

		if(days > PlayerPrefs.GetInt("DaysSurvived" + suffix))
		{
			PlayerPrefs.SetInt("DaysSurvived" + suffix, days);
		}

		if(Application.platform == RuntimePlatform.Android)
		{
			Social.ReportScore(score, "GPG_LEADERBOARD_ID_" + suffix, (bool success) => {
				Debug.Log("Score " + score + (success ? " reported" : " was not reported"));
			});
		}

		return new float[]{score, AverageReaction(), AveragePrecision(), bestCombo, days};
	}

	public void AllowNewHighScore()
	{
		resultAllowed = true;
	}

	public void NoMoreHiding()
	{
		scoreHidden = false;
	}
}
