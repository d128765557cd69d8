/*
 * Covers the whole screen with BlackTexture while paused, drawn at GUI depth 3, until OnResumeGame
 * clears the flag again.
 */
using UnityEngine;

public class Black : MonoBehaviour
{	
	public Texture BlackTexture;
	private bool paused;
	
	void Start ()
	{		
		paused = false;		
	}
	
	void OnGUI ()
	{
		GUI.depth = 3;

		
		if(paused) 
		{		
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), BlackTexture);
		}
	}
	
	public void OnPauseGame ()
	{
		paused = true;
		Debug.Log("- Game Paused!");
	}
	
	public void OnResumeGame ()
	{
		paused = false;
		Debug.Log("- Game Unpaused!");
	}
}
