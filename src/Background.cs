/*
 * Sets up the scene background and its music. Awake caps the frame rate at 60, then mutes the
 * attached AudioSource if the saved "MusicMuted" preference is 1 and otherwise starts playback.
 * Start reads the selected map index from the StoreScript, keeps only the matching background
 * object, stretches its sprite to fill the camera's orthographic view and destroys every other
 * one. MusicOff and MusicOn later toggle that same AudioSource.
 */
using UnityEngine;

public class Background : MonoBehaviour
{   
	public GameObject[] BackgroundObjects;
    public Camera BackgroundCamera;

    private float objWidth, objHeight, transX, transY, worldScreenHeight, worldScreenWidth;
	private Vector3 pointSceen;

	private StoreScript store;

    void Awake()
    {
		Application.targetFrameRate = 60;

		//http://forum.unity3d.com/threads/mp3-loop-trouble.93321/
		//https://docs.unity3d.com/ScriptReference/PlayerPrefs.GetInt.html

		if(PlayerPrefs.GetInt("MusicMuted") == 1)
		{
			GetComponent<AudioSource>().mute = true;
		}
		else
		{
			GetComponent<AudioSource>().Play();
		}
	}

    void Start()
    {
		store = FindObjectOfType(typeof(StoreScript)) as StoreScript; 

		for (int i = 0; i < BackgroundObjects.Length; i++)
		{
			SpriteRenderer s = BackgroundObjects[i].GetComponent<SpriteRenderer>();

			// Only the object whose index equals the stored map index survives, so an index
			// outside the array leaves no background at all.
			if(i == store.GetIntVariable((int)StoreScript.ELVariables.mapSelected))
			{ 
				objWidth = s.sprite.bounds.size.x;
				objHeight = s.sprite.bounds.size.y;

				transX = s.sprite.bounds.size.x / Screen.width;
				transY = s.sprite.bounds.size.y / Screen.height;

				// orthographicSize is half the visible height in world units, so a size of 5 on a
				// 1920x1080 screen gives a height of 10 and a width of 10/1080*1920, about 17.78.
				worldScreenHeight = BackgroundCamera.orthographicSize * 2;
				worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;

				// The X and Y axes are scaled separately, so the sprite fills the view exactly but
				// its aspect ratio is not kept.
				BackgroundObjects[i].transform.localScale = new Vector2((worldScreenWidth / objWidth), BackgroundObjects[i].transform.localScale.y);

				BackgroundObjects[i].transform.localScale = new Vector2(BackgroundObjects[i].transform.localScale.x, (worldScreenHeight / objHeight));

				BackgroundObjects[i].transform.position = BackgroundCamera.transform.position;
				pointSceen = BackgroundCamera.ScreenToWorldPoint(new Vector3(Screen.width,0,0));

				// This overrides the camera-based placement above, which leaves the background at
				// the world origin.
				BackgroundObjects[i].transform.position = new Vector3(0, 0, 0);
			}
			else
			{
				Destroy(BackgroundObjects[i]);
			}
		}
	}
    
    public void MusicOff()
	{
		GetComponent<AudioSource>().mute = true;
	}

	public void MusicOn()
	{
		GetComponent<AudioSource>().mute = false;
		// Play is needed because a muted start in Awake never began playback.
		GetComponent<AudioSource>().Play();
	}
} 
