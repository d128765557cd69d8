/*
 * Runs a hazard target that damages the player when touched. Once the selected map reaches
 * FirstLevelToSpawn, it waits a random time, appears at zero scale at a random on-screen point and
 * grows each frame toward about 0.8 scale. On later maps or after speed-ups it also drifts along
 * one of sixteen inward headings; if left untouched, ResetScale respawns it. A touch that begins
 * on its collider asks HealthBar.PlayerHitByZombie whether all health is gone and starts
 * Pause.GameOver if so. It then plays the hit sound, registers a Swoosh hit and calls
 * Score.UpdateScore with zeros. Accelrate and Normalize switch between zero and random waits.
 */
using UnityEngine;

public class TargetTrap : MonoBehaviour
{
	// SOUND
	public AudioClip SoundTargetHit; //target hit sound reference
		
	// GAME MODIFIERS
	public float SafeZone;
	/// <summary>
	/// Mean wait in seconds between appearances; Start shortens it on normal and hard and truncates
	/// it to a whole number.
	/// </summary>
	public float TimerSpawn; //timer spawn for this object
	/// <summary>
	/// Half-width of the random wait window: 12 with 4 here gives waits from 8 to 16 seconds.
	/// </summary>
	public float TimerPlusMinusInterval; //timer plus or minus interval of the spawning times for this object
	/// <summary>
	/// Compared with the selected map every frame; below it, Update does nothing, so the object
	/// keeps the zero scale and position that ResetScale gave it in Start.
	/// </summary>
	public int FirstLevelToSpawn; // checks if the level where these object first spawns are reached
	/// <summary>
	/// When false, Accelrate has no effect.
	/// </summary>
	public bool accelrateTrapSpawnsAllowed; //allows accelerate for this type of object
		
	// VARIABLES	
	private Transform MyTransform; //this objects transform

	// OUTSIDE OBJECT REFERENCES
	private HealthBar healthBarObject; //health hub object reference
	/// <summary>
	/// Used to start the game-over sequence when a hit empties the player's health.
	/// </summary>
	private Pause pauseObject; //pause object reference
	private Target targetObject; //target object reference
	private Swoosh swooshObject; //swoosh object reference
	/// <summary>
	/// Told of every hit, with zero values and false.
	/// </summary>
	private Score scoreObject; //score object reference
	private StoreScript store; //store reference

	// UNCLASSIFIED VARIABLES
	private Vector2 mousePos;
	/// <summary>
	/// Random spawn point in world space chosen by ResetScale; it picks the heading range and
	/// becomes the local position.
	/// </summary>
	private Vector3 targetPosVect;
	private Vector3 actPos;
	/// <summary>
	/// Countdown to the next appearance; it is zero when accelerated, so each respawn grows again
	/// on the very next frame.
	/// </summary>
	private float timerSpawn;
	/// <summary>
	/// Set from HealthBar on each hit. Once it is true, growth, drift and respawning stop, but
	/// touches are still checked and each one asks HealthBar again.
	/// </summary>
	private bool isAllHPLost;
	private int mapSelected;
	private int diffSelected;
	/// <summary>
	/// Set by Accelrate and cleared by Normalize; ResetScale reads it to choose between a zero wait
	/// and a random one.
	/// </summary>
	private bool accelrateTrapSpawns;
	/// <summary>
	/// Per-frame drift step, recomputed on each grow frame.
	/// </summary>
	private float movementModifierBase;
	
	// SCALING
	protected static bool paused;
	/// <summary>
	/// Frames one growth lasts; Start raises it from the Inspector value by the map formula, and a
	/// result above 180 marks the object slow.
	/// </summary>
	public float ScalingCounter;
	private Camera mainCamera;
	/// <summary>
	/// Frames grown since the last respawn, starting at 1.
	/// </summary>
	private int scaleCounter;
	private int randomPosX;
	private int randomPosY;
	private int randomSoundHit;
	private int randomSoundMissed;
	/// <summary>
	/// Heading index from 0 to 15: 0 up, 4 right, 8 down, 12 left.
	/// </summary>
	private int randomDirection;
	/// <summary>
	/// Speed-up steps from moveSpeedUp; any nonzero value also allows drift on the first map.
	/// </summary>
	private int moveUp; 
	/// <summary>
	/// Set once in Start from the adjusted ScalingCounter; when true, drift runs at 60%.
	/// </summary>
	private bool isItSlow;
    // Called when the spawner is first used
	void Start ()
	{
		MyTransform = transform; //get this objects transform
		// Any instance that starts clears the static pause flag for every TargetTrap instance.
		paused = false;		
		
		//outside object initializations
		healthBarObject = FindObjectOfType(typeof(HealthBar)) as HealthBar;
		pauseObject = FindObjectOfType(typeof(Pause)) as Pause;
		targetObject = FindObjectOfType(typeof(Target)) as Target;
		swooshObject = FindObjectOfType(typeof(Swoosh)) as Swoosh;
		scoreObject = FindObjectOfType(typeof(Score)) as Score;
		store = FindObjectOfType(typeof(StoreScript)) as StoreScript;
		
		//variable initializations		
		mainCamera = Camera.main;
		isAllHPLost = false;
		// The map index gates spawning against FirstLevelToSpawn, enables drift above zero and
		// shapes ScalingCounter below: from 100, map 1 gives 143.33 and map 4 gives 133.33.
		mapSelected = store.GetIntVariable((int)StoreScript.ELVariables.mapSelected);
		// Difficulty 1 or 2 shortens TimerSpawn below; any other value leaves it unchanged.
		diffSelected = store.GetIntVariable((int)StoreScript.ELVariables.gameDifficulty);
				
		//resetting the scale for the first time
		ResetScale();
		
		//increase fictive counter for the following times by a level based modifier		
		ScalingCounter = ScalingCounter + ((ScalingCounter - (ScalingCounter / (15f / (mapSelected + 1f)))) * 0.5f);
		
		//updating the TimerSpawn variable based on the selected level
		if(diffSelected == 1) //normal
		{
			// Normal shortens the mean wait by 8% and then truncates it: 12 becomes 11.04, then
			// 11, and 5 becomes 4.6, then 4, so truncation can cut more than the percentage. The
			// first wait, drawn by ResetScale above, keeps the Inspector value.
			TimerSpawn = (int)(TimerSpawn * 0.92f);
		} 
		else if (diffSelected == 2)	//hard
		{
			// Hard shortens it by 16%: 12 gives 10.08, then 10.
			TimerSpawn = (int)(TimerSpawn * 0.84f);
		}
		
		//making the object slower when the scaling counter is large
		if(ScalingCounter > 180)
		{
			// With an Inspector value of 130 on map 0, the adjusted counter is 130 + (130 − 8.67)
			// × 0.5 ≈ 190.67, which is above 180, so the drift is slowed.
			isItSlow = true;
		}
	}

    // Called once per frame
    void Update()
    {
        // Pause and the map gate both halt countdown, growth, drift and touch checks; below
        // FirstLevelToSpawn the object never appears.
        if (!paused && mapSelected >= FirstLevelToSpawn)
        {
            // The wait uses real frame time, while growth and drift below step once per frame, so
            // their speed follows the frame rate.
            timerSpawn -= Time.deltaTime;

            // Only after the wait runs out does the object grow, drift and accept touches.
            if (timerSpawn <= 0)
            {
                // Once a hit has emptied health, growth, drift and respawning stop, but the touch
                // checks below still run.
                if (!isAllHPLost)
                {
                    // The cast truncates: 143.33 gives 143, so counting from 1 there are 142
                    // growth frames.
                    if (scaleCounter < (int)ScalingCounter)
                    {
                        // Each step adds 0.8/ScalingCounter, so growth ends just under 0.8 scale:
                        // 142 steps of 0.8/143.33 reach about 0.79.
                        MyTransform.localScale += new Vector3((0.8f / ScalingCounter), (0.8f / ScalingCounter), 0);
                        scaleCounter++;
                        // The divisor drops by 1450 per map or speed-up step: a counter of 143.33
                        // on map 1 gives 143.33/30550 ≈ 0.0047 units per frame. The divisor
                        // reaches zero when mapSelected plus moveUp is about 22.1.
                        movementModifierBase = (ScalingCounter / (32000 - ((mapSelected + moveUp) * 1450)));
						
						//making the object slower when the scaling counter is large
						if(isItSlow)
						{
							// A slow object moves at 60% of the step, so 0.0047 becomes about
							// 0.0028.
							movementModifierBase = movementModifierBase * 0.6f;
						}					

                        // Position is read once per frame so each heading offsets from the
                        // previous frame's position.
                        actPos = MyTransform.localPosition;

                        //moving the target if level is high enough
                        if (mapSelected > 0 || moveUp > 0)
                        {
                            // Headings run clockwise from up. Pure axes move the full step.
                            // Between them, each axis takes a random 0.3 to 1 times the step or
                            // the step divided by 1 to 3, drawn anew each frame, so the path
                            // wobbles.
                            if (randomDirection == 0)
                            {
                                MyTransform.localPosition = new Vector3(actPos.x, actPos.y + movementModifierBase, 0);
                            }
                            else if (randomDirection == 1)
                            {
                                MyTransform.localPosition = new Vector3(actPos.x + (movementModifierBase / UnityEngine.Random.Range(1.0f, 3.0f)), actPos.y + UnityEngine.Random.Range(movementModifierBase * 0.3f, movementModifierBase), 0);
                            }
                            else if (randomDirection == 2)
                            {
                                MyTransform.localPosition = new Vector3(actPos.x + UnityEngine.Random.Range(movementModifierBase * 0.3f, movementModifierBase), actPos.y + UnityEngine.Random.Range(movementModifierBase * 0.3f, movementModifierBase), 0);
                            }
                            else if (randomDirection == 3)
                            {
                                MyTransform.localPosition = new Vector3(actPos.x + UnityEngine.Random.Range(movementModifierBase * 0.3f, movementModifierBase), actPos.y + (movementModifierBase / UnityEngine.Random.Range(1.0f, 3.0f)), 0);
                            }
                            else if (randomDirection == 4)
                            {
                                // Heading 4 moves straight right.
                                MyTransform.localPosition = new Vector3(actPos.x + movementModifierBase, actPos.y, 0);
                            }
                            else if (randomDirection == 5)
                            {
                                MyTransform.localPosition = new Vector3(actPos.x + UnityEngine.Random.Range(movementModifierBase * 0.3f, movementModifierBase), actPos.y - (movementModifierBase / UnityEngine.Random.Range(1.0f, 3.0f)), 0);
                            }
                            else if (randomDirection == 6)
                            {
                                MyTransform.localPosition = new Vector3(actPos.x + UnityEngine.Random.Range(movementModifierBase * 0.3f, movementModifierBase), actPos.y - UnityEngine.Random.Range(movementModifierBase * 0.3f, movementModifierBase), 0);
                            }
                            else if (randomDirection == 7)
                            {
                                MyTransform.localPosition = new Vector3(actPos.x + (movementModifierBase / UnityEngine.Random.Range(1.0f, 3.0f)), actPos.y - UnityEngine.Random.Range(movementModifierBase * 0.3f, movementModifierBase), 0);
                            }
                            else if (randomDirection == 8)
                            {
                                // Heading 8 moves straight down.
                                MyTransform.localPosition = new Vector3(actPos.x, actPos.y - movementModifierBase, 0);
                            }
                            else if (randomDirection == 9)
                            {
                                MyTransform.localPosition = new Vector3(actPos.x - (movementModifierBase / UnityEngine.Random.Range(1.0f, 3.0f)), actPos.y - UnityEngine.Random.Range(movementModifierBase * 0.3f, movementModifierBase), 0);
                            }
                            else if (randomDirection == 10)
                            {
                                MyTransform.localPosition = new Vector3(actPos.x - UnityEngine.Random.Range(movementModifierBase * 0.3f, movementModifierBase), actPos.y - UnityEngine.Random.Range(movementModifierBase * 0.3f, movementModifierBase), 0);
                            }
                            else if (randomDirection == 11)
                            {
                                MyTransform.localPosition = new Vector3(actPos.x - UnityEngine.Random.Range(movementModifierBase * 0.3f, movementModifierBase), actPos.y - (movementModifierBase / UnityEngine.Random.Range(1.0f, 3.0f)), 0);
                            }
                            else if (randomDirection == 12)
                            {
                                // Heading 12 moves straight left.
                                MyTransform.localPosition = new Vector3(actPos.x - movementModifierBase, actPos.y, 0);
                            }
                            else if (randomDirection == 13)
                            {
                                MyTransform.localPosition = new Vector3(actPos.x - UnityEngine.Random.Range(movementModifierBase * 0.3f, movementModifierBase), actPos.y + (movementModifierBase / UnityEngine.Random.Range(1.0f, 3.0f)), 0);
                            }
                            else if (randomDirection == 14)
                            {
                                MyTransform.localPosition = new Vector3(actPos.x - UnityEngine.Random.Range(movementModifierBase * 0.3f, movementModifierBase), actPos.y + UnityEngine.Random.Range(movementModifierBase * 0.3f, movementModifierBase), 0);
                            }
                            else if (randomDirection == 15)
                            {
                                // Heading 15 leans up and left; larger values are wrapped by
                                // ResetScale before they reach here.
                                MyTransform.localPosition = new Vector3(actPos.x - (movementModifierBase / UnityEngine.Random.Range(1.0f, 3.0f)), actPos.y + UnityEngine.Random.Range(movementModifierBase * 0.3f, movementModifierBase), 0);
                            }
                        }
                    }
                    else
                    {
                        // Full size was reached untouched, so the object respawns with no damage
                        // to the player.
                        ResetScale();
                    }
                }

                //checks if you actually touched this selected object ( card, gravestone)
                if (Input.touchCount > 0)
                {
                    // Every active touch is checked, so any finger can trigger the hazard.
                    for (var i = 0; i < Input.touchCount; ++i)
                    {
                        // The touch's pixel position becomes world space for the 2D overlap test.
                        Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
                        Vector2 touchPos = new Vector2(wp.x, wp.y);

                        // A hit counts only when OverlapPoint returns this object's own collider
                        // at that point.
                        if (gameObject.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
                        {
                            // Began occurs only on the frame the finger lands, so holding a finger
                            // on the object does not hit it repeatedly.
                            if (Input.GetTouch(i).phase == TouchPhase.Began)
                            {
                                TargetHit();
                                swooshObject.RegisterHit();
                                // Runs after TargetHit, so Score hears of the hit after any
                                // game-over call has already been made.
                                scoreObject.UpdateScore(0, 0, 0, false);
                            }

                        }
                    }
                }
            }
        }
    }

    void TargetHit()
    {
        Debug.Log("- Health pach picked up");
        // HealthBar applies the damage and returns true when no health remains; the stored result
        // stops growth in Update from the next frame.
        isAllHPLost = healthBarObject.PlayerHitByZombie();

        if (isAllHPLost)
        {
            // Game over starts before the sound plays and the object respawns, so both still
            // happen on the losing hit.
            pauseObject.GameOver(false, false); //game over sequence initiation
        }

        //sound handling
        if (PlayerPrefs.GetInt("SoundMuted") == 0)
        {
            // The clip plays only when SoundMuted reads 0, which PlayerPrefs also returns for a
            // missing key.
            GetComponent<AudioSource>().clip = SoundTargetHit;
            GetComponent<AudioSource>().Play();
        }

        //request target position reset
        ResetScale();
    }
	
	/// <summary>
	/// Respawns the hazard: picks a wait, a random point inside the screen margins and a heading
	/// that points inward from that point, then hides the object at zero scale.
	/// </summary>
	public void ResetScale()
    {
        if (!accelrateTrapSpawns)
        {
            // Normal mode draws the wait uniformly between TimerSpawn minus and plus the interval.
            timerSpawn = UnityEngine.Random.Range(TimerSpawn - TimerPlusMinusInterval, TimerSpawn + TimerPlusMinusInterval);
        }
        else
        {
            // Accelerated mode skips the wait, so the next appearance begins on the following
            // frame.
            timerSpawn = 0;
        }
        // The point keeps an eighth of the width and a seventh of the height clear of each edge,
        // and is converted to world space at the near clip plane.
        targetPosVect = mainCamera.ScreenToWorldPoint(new Vector3(UnityEngine.Random.Range(Screen.width / 8f, Screen.width - (Screen.width / 8f)), UnityEngine.Random.Range(Screen.height / 7f, Screen.height - (Screen.height / 7f)), mainCamera.nearClipPlane));

        // Beyond ±1.5 world units on an axis counts as near that side; integer Random.Range
        // excludes its upper bound, so bottom-left takes headings 0 to 4.
        if (targetPosVect.x < -1.5 && targetPosVect.y < -1.5)
        {
            randomDirection = UnityEngine.Random.Range(0, 5);
        }
        else if (targetPosVect.x < -1.5 && targetPosVect.y > 1.5)
        {
            // Top-left takes 4 to 8, from right to down.
            randomDirection = UnityEngine.Random.Range(4, 9);
        }
        else if (targetPosVect.x > 1.5 && targetPosVect.y > 1.5)
        {
            // Top-right takes 8 to 12, from down to left.
            randomDirection = UnityEngine.Random.Range(8, 13);
        }
        else if (targetPosVect.x > 1.5 && targetPosVect.y < -1.5)
        {
            // Bottom-right takes 12 to 16, and 16 wraps to up.
            randomDirection = UnityEngine.Random.Range(12, 17);
        }
        else if (targetPosVect.x < -1.5)
        {
            randomDirection = UnityEngine.Random.Range(0, 9);
        }
        else if (targetPosVect.x > 1.5)
        {
            randomDirection = UnityEngine.Random.Range(8, 17);
        }
        else if (targetPosVect.y < -1.5)
        {
            // Near the bottom only, it takes 12 to 20, which after wrapping run from left through
            // up to right.
            randomDirection = UnityEngine.Random.Range(12, 21);
        }
        else if (targetPosVect.y > 1.5)
        {
            randomDirection = UnityEngine.Random.Range(4, 13);
        }
        else randomDirection = UnityEngine.Random.Range(0, 16);

        // The wrap keeps the index within 0 to 15: 18 becomes 2.
        if (randomDirection > 15)
        {
            randomDirection = randomDirection - 16;
        }

        // Zero scale hides the object until its wait ends.
        MyTransform.localScale = new Vector3(0, 0, 0);
        MyTransform.localPosition = new Vector3(targetPosVect.x, targetPosVect.y, 0); //assigns random position
        scaleCounter = 1; //resets the counter for the scaling of the object

    }

    /// <summary>
    /// The static flag pauses every TargetTrap at once.
    /// </summary>
    public void OnPauseGame()
    {
        paused = true;
    }

    /// <summary>
    /// Clears the shared flag for every instance.
    /// </summary>
    public void OnResumeGame()
    {
        paused = false;
    }

    /// <summary>
    /// Acts only when accelrateTrapSpawnsAllowed is true; it then switches to zero waits and
    /// respawns at once, which cuts short any growth under way.
    /// </summary>
    public void Accelrate()
    {
        if (accelrateTrapSpawnsAllowed)
        {
            accelrateTrapSpawns = true;
            // The immediate respawn applies the zero wait now rather than after the current
            // appearance ends.
            ResetScale();
        }
    }

    /// <summary>
    /// Random waits return from the next respawn on; an object already growing finishes its current
    /// growth first.
    /// </summary>
    public void Normalize()
    {
        accelrateTrapSpawns = false;
    }

    public void moveSpeedUp()
    {
        // Update reads moveUp on every grow frame, so each step shrinks the divisor by 1450 from
        // the next frame on.
        moveUp++; //Moves the object faster at days 5, 10, 15, 20 and 25
    }
}
