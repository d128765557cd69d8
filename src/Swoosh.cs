/*
 * Plays a random swoosh clip for each screen tap that no target claims, and schedules a combo
 * reset for a few frames later. Target.Update runs before this LateUpdate in the same frame, so a
 * Target that calls RegisterHit for a tap sets hitRegistered first, which suppresses both the
 * swoosh and the reset for that tap. A tap in the top-right corner counts as a pause press and is
 * ignored. The pause callbacks mute the clip and drop a pending reset, and TurnOff skips the
 * per-frame logic entirely.
 */
using UnityEngine;
using Facebook.MiniJSON;
using System;

public class Swoosh : MonoBehaviour {
    //instance
    public AudioClip[] SoundsSwoosh;
    private int randomSoundSwoosh;
    private bool pause;
    private bool hitRegistered;
    /// <summary>
    /// Fixed time of the last swoosh that actually played; taps within 0.1 seconds of it stay
    /// silent.
    /// </summary>
    private double previousTime;
    private bool justPressed;
    private bool resetComboNextFrame;
    private int resetFrameCounter;
    private bool swooshOff;
    /// <summary>
    /// Counts consecutive frames with at least one touch down; past 15 it clears hitRegistered even
    /// while fingers stay on the screen.
    /// </summary>
    private int resetCounter;
    private int pauseExploitCounter;
    /// <summary>
    /// Set by a tap whose position is past 92 percent of both width and height, for example x at
    /// 0.95 and y at 0.97 of the screen.
    /// </summary>
    private bool itIsPause;
    //objects
    private Score scoreObject;
    private Pause pauseObject;
    //methods

	// Use this for initialization
	void Start () {
        //init
        hitRegistered = false;
        //objects
        scoreObject = FindObjectOfType(typeof(Score)) as Score;
        pauseObject = FindObjectOfType(typeof(Pause)) as Pause;
        //
        previousTime = 0;
        resetFrameCounter = 0;
	}

	void LateUpdate () {
        if (!swooshOff)
        {
            if (!pause)
            {
                resetFrameCounter++;
                // The reset waits ten frames after the tap so a Target can call RegisterHit in
                // that window; a hit clears the touch path and cancels an already scheduled reset.
                if (resetComboNextFrame && resetFrameCounter > 9)
                {
                    Debug.Log("- combo reset imminent at " + Time.fixedTime);
                    scoreObject.ComboReset();
                    resetComboNextFrame = false;
                }

                // Skipped in the frame a Target registers a hit, because Target.Update has already
                // set hitRegistered by the time LateUpdate runs.
                if (Input.touchCount > 0 && !hitRegistered)
                {
                    for (int i = 0; i < Input.touchCount; i++)
                    {
                        if (Input.GetTouch(i).phase == TouchPhase.Began)
                        {
                            justPressed = true;
                        }

                        if (!itIsPause)
                        {
                            if (Input.GetTouch(i).phase == TouchPhase.Began)
                            {
                                if (Input.GetTouch(i).position.x / Screen.width > 0.92f)
                                {
                                    if (Input.GetTouch(i).position.y / Screen.height > 0.92f)
                                    {
                                        Debug.Log(" that should be pause");
                                        itIsPause = true;
                                    }
                                }
                            }
                        }
                    }

                    if (justPressed && !itIsPause)
                    {
                        // A tap that fails this gap check gets no sound, but it still schedules
                        // the combo reset below.
                        if (previousTime + 0.1f < Time.fixedTime && justPressed)
                        {
                            if (PlayerPrefs.GetInt("SoundMuted") == 0)
                            {
                                // Range with int bounds excludes the upper bound, so the index
                                // always fits the array, as long as it holds at least one clip.
                                randomSoundSwoosh = UnityEngine.Random.Range(0, SoundsSwoosh.Length);
                                GetComponent<AudioSource>().clip = SoundsSwoosh[randomSoundSwoosh];
                                GetComponent<AudioSource>().Play();

                                Debug.Log("- randomSoundSwoosh: " + randomSoundSwoosh + " | playing: " + this.GetComponent<AudioSource>().clip.name + " at " + Time.fixedTime);
                                previousTime = Time.fixedTime;
                            }
                        }
                        else
                        {
                            Debug.Log("- randomSoundSwoosh: not playing any sound at " + Time.fixedTime);
                        }

                        // Every later unclaimed tap restarts this count, so rapid misses postpone
                        // a single reset rather than queueing several.
                        resetFrameCounter = 0;
                        resetComboNextFrame = true;
                    }
                    justPressed = false;
                }

                // All fingers lifted, or a touch held longer than 15 frames, ends the current tap
                // so a new one can be examined.
                if (Input.touchCount == 0 || resetCounter > 15)
                {
                    hitRegistered = false;
                    resetCounter = 0;
                    itIsPause = false;
                }
                else
                {
                    resetCounter++;
                }
            }
            else if (resetComboNextFrame)
            {
                // A reset scheduled just before the pause is discarded rather than fired after
                // resume.
                Debug.Log("- skipping combo reset");
                resetComboNextFrame = false;
            }
        }
	}

    public void RegisterHit()
    {
        Debug.Log("- Swoosh - RegisterHit");
        hitRegistered = true;
        resetComboNextFrame = false;
    }

    public void OnPauseGame()
    {
        pause = true;
        // Muting rather than stopping lets a playing swoosh continue silently during the pause.
        this.GetComponent<AudioSource>().mute = true;
    }

    public void OnResumeGame()
    {
        pause = false;
        this.GetComponent<AudioSource>().mute = false;
        // The corner tap that opened the pause would otherwise keep suppressing taps, because the
        // clearing branch in LateUpdate does not run while paused.
        itIsPause = false;
    }

    public void TurnOff()
    {
        Debug.Log("- Swoosh off");
        // While off, LateUpdate neither counts frames nor drops a pending reset, so a reset
        // scheduled earlier fires after TurnOn once the frame count passes 9.
        swooshOff = true;
    }

    public void TurnOn()
    {
        Debug.Log("- Swoosh on");
        swooshOff = false;
    }
}
