using UnityEngine;

/// <summary>
/// Plays the AudioSource on its object. SoundIntro, SoundGOLose, SoundGOWin, SoundBossHit and
/// SoundMapSwitch are found by type, so each is its own class.
/// </summary>
public class SoundEffect : MonoBehaviour
{
	public void PlaySound()
	{
		// Only a stored 0 (or no value) plays the sound; 1 means muted.
		if(PlayerPrefs.GetInt("SoundMuted") == 0)
		{
			GetComponent<AudioSource>().Play();
		}
	}
}
