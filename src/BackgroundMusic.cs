using UnityEngine;

public class BackgroundMusic : MonoBehaviour
{
	void Awake()
	{
		// A stored value of 1 means muted. Any other or missing value starts playback.
		if(PlayerPrefs.GetInt("MusicMuted") == 1) //check if music is set to be muted - mute if yes
		{
			GetComponent<AudioSource>().mute = true;
		} 
		else	//check if music is set to be muted - play if no
		{
			GetComponent<AudioSource>().Play();
		}
	}
	
	public void Off ()
	{
		GetComponent<AudioSource>().mute = true;
	}
	
	public void On ()
	{
		GetComponent<AudioSource>().mute = false;		
		GetComponent<AudioSource>().Play();
	}
}
