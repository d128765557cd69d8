using UnityEngine;

/// <summary>
/// Plays the AudioSource on its object. SoundIntro, SoundGOLose, SoundGOWin, SoundBossHit and
/// SoundMapSwitch are found by type, so each is its own class.
/// </summary>
public class SoundEffect : MonoBehaviour
{
	public void PlaySound()
	{
		// A stored value of 1 means muted. Any other or missing value plays the sound.
		if(PlayerPrefs.GetInt("SoundMuted") == 0)
		{
			GetComponent<AudioSource>().Play();
		}
	}
}
