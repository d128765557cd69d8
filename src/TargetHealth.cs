/*
 * Runs a touch target that restores health. After a random countdown it appears at zero scale at a
 * random on-screen point and grows every frame. On later maps, or after speed-ups, it also drifts
 * along one of sixteen headings that point inward from where it spawned. If it reaches full size
 * untouched, ResetScale respawns it. A touch that begins on its collider calls
 * HealthBar.HealthPackPickedUp, plays the hit sound unless muted, registers a Swoosh hit and
 * respawns it. Start reads map and difficulty from StoreScript and must run before Update, and
 * pause is a static flag shared by every instance of this class.
 */
using UnityEngine;

public class TargetHealth : MonoBehaviour
{
	// SOUND
	public AudioClip SoundTargetHit; //target hit sound reference
		
	// GAME MODIFIERS
	public float SafeZone;
	/// <summary>
	/// Mean wait in seconds before each appearance; Start lengthens it by difficulty and truncates
	/// it to a whole number, and ResetScale draws each wait around it.
	/// </summary>
	public float TimerSpawn; //timer spawn for this object
	/// <summary>
	/// Half-width of the random window around TimerSpawn: TimerSpawn 14 with 3 here gives waits
	/// from 11 to 17 seconds. A value larger than TimerSpawn allows waits at or below zero, which
	/// start the next appearance on the following frame.
	/// </summary>
	public float TimerPlusMinusInterval; //timer plus or minus interval of the spawning times for this object
		
	// VARIABLES	
	private Transform MyTransform; //this objects transform

	// OUTSIDE OBJECT REFERENCES
	private HealthBar healthBarObject; //health hub object reference
	private Pause pauseObject; //pause object reference
	private Swoosh swooshObject; //swoosh object reference
	private StoreScript store; //store reference
						
	// UNCLASSIFIED VARIABLES
	private Vector2 mousePos;
	/// <summary>
	/// Random spawn point in world space chosen by ResetScale; its x and y pick the heading range
	/// and become the local position.
	/// </summary>
	private Vector3 targetPosVect;
	private Vector3 actPos;
	/// <summary>
	/// Countdown in seconds to the next appearance; while it is positive the object stays at zero
	/// scale and ignores touches.
	/// </summary>
	private float timerSpawn;
	private bool isAllHPLost;
	/// <summary>
	/// Map index read in Start; above zero it enables drift, and larger values both speed the drift
	/// and shorten growth.
	/// </summary>
	private int mapSelected;
	private int diffSelected;
	/// <summary>
	/// Per-frame drift step, recomputed on each grow frame from ScalingCounter, the map and moveUp.
	/// </summary>
	private float movementModifierBase;
	
	// SCALING
	protected static bool paused;
	/// <summary>
	/// Number of frames one growth lasts; Start raises it once from the Inspector value, so after
	/// Start it no longer matches what the Inspector shows.
	/// </summary>
	public float ScalingCounter;
	private Camera mainCamera;
	/// <summary>
	/// Frames grown since the last respawn, starting at 1; growth stops when it reaches the
	/// truncated ScalingCounter.
	/// </summary>
	private int scaleCounter;
	private int randomPosX;
	private int randomPosY;
	private int randomSoundHit;
	private int randomSoundMissed;
	/// <summary>
	/// Heading index from 0 to 15 set by ResetScale: 0 is up, 4 right, 8 down and 12 left, and
	/// values in between mix two axes.
	/// </summary>
	private int randomDirection;
	/// <summary>
	/// Speed-up steps added by moveSpeedUp; any nonzero value also allows drift on the first map.
	/// </summary>
	private int moveUp; 
    // Called when the spawner is first used
    void Start()
    {
        // Transform is cached once because Update and ResetScale use it every frame.
        MyTransform = transform; //get this objects transform
        // Every instance that starts clears the shared static flag, so a newly started instance
        // also unpauses all the others.
        paused = false;

        //outside object initializations
        healthBarObject = FindObjectOfType(typeof(HealthBar)) as HealthBar;
        pauseObject = FindObjectOfType(typeof(Pause)) as Pause;
        swooshObject = FindObjectOfType(typeof(Swoosh)) as Swoosh;
        store = FindObjectOfType(typeof(StoreScript)) as StoreScript;

        //variable initializations
        mainCamera = Camera.main;
        isAllHPLost = false;
        // The map also shapes the ScalingCounter change below, which adds half of ScalingCounter
        // minus ScalingCounter×(map+1)/15. From 100, map 0 gives 146.67 and map 2 gives 140; at
        // map 14 it stays 100, and above that it shrinks.
        mapSelected = store.GetIntVariable((int)StoreScript.ELVariables.mapSelected);
        // Difficulty 1 or 2 lengthens TimerSpawn below; any other value leaves it as set.
        diffSelected = store.GetIntVariable((int)StoreScript.ELVariables.gameDifficulty);
				
		//resetting the scale for the first time
        ResetScale();
		
		//increase fictive counter for the following times by a level based modifier
        ScalingCounter = ScalingCounter + ((ScalingCounter - (ScalingCounter / (15f / (mapSelected + 1f)))) * 0.5f);
		
		//updating the TimerSpawn variable based on the selected level
		if(diffSelected == 1) //normal
		{
			// Normal lengthens the mean wait by 8% and the cast drops the fraction: 13 becomes
			// 14.04, then 14, while 5 becomes 5.4, then 5, so small values may not change. The
			// first wait, already drawn by ResetScale above, keeps the unadjusted value.
			TimerSpawn = (int)(TimerSpawn * 1.08f);
		} 
		else if (diffSelected == 2)	//hard
		{
			// Hard lengthens it by 16%: 13 gives 15.08, then 15.
			TimerSpawn = (int)(TimerSpawn * 1.16f);
		}
    }

    // Called once per frame
    void Update()
    {
        // The static pause flag halts countdown, growth, drift and touch checks for every instance
        // at once.
        if (!paused)
        {
            // The countdown uses real frame time, while growth and drift below advance a fixed
            // step per frame, so their speed follows the frame rate.
            timerSpawn -= Time.deltaTime;

            // Only after the wait runs out does the object grow, drift and accept touches; before
            // that it sits at zero scale.
            if (timerSpawn <= 0)
            {
                if (!isAllHPLost)
                {
                    // The cast truncates: ScalingCounter 146.67 gives 146, so counting from 1
                    // there are 145 growth frames before a respawn.
                    if (scaleCounter < (int)ScalingCounter)
                    {
                        // Each frame adds 1/ScalingCounter to x and y; 145 steps of 1/146.67 leave
                        // the scale at about 0.99, just under full size, while z stays at the 0
                        // set by ResetScale.
                        MyTransform.localScale += new Vector3((1 / ScalingCounter), (1 / ScalingCounter), 0);
                        scaleCounter++;
                        // Worked example: ScalingCounter 146.7 on map 1 before any speed-up gives
                        // 146.7 / (32000 - 1650) = about 0.0048 units per frame. The divisor
                        // reaches zero at mapSelected + moveUp of about 19.4.
                        movementModifierBase = (ScalingCounter / (32000 - ((mapSelected + moveUp) * 1650)));

                        // Position is read once per frame so each heading offsets from where the
                        // previous frame left the object.
                        actPos = MyTransform.localPosition;

                        //moving the target if level is high enough
						if (mapSelected > 0 || moveUp > 0)
                        {
                            // Headings run clockwise from up (0) through right (4), down (8) and
                            // left (12). Pure axes move the full step. Between them, one axis
                            // takes a random 0.3 to 1 times the step, and the other takes either
                            // the same or the step divided by 1 to 3. These are drawn fresh every
                            // frame, so the path wobbles around the heading.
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
                                // Heading 4 moves straight right by the full step.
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
                                // Heading 15 leans up and left; values of 16 and above never reach
                                // here because ResetScale wraps them to 0 through 4.
                                MyTransform.localPosition = new Vector3(actPos.x - (movementModifierBase / UnityEngine.Random.Range(1.0f, 3.0f)), actPos.y + UnityEngine.Random.Range(movementModifierBase * 0.3f, movementModifierBase), 0);
                            }
                        }
                    }
                    else
                    {
                        // Full size was reached without a touch, so the object respawns with a new
                        // wait, point and heading, and health does not change.
                        ResetScale();
                    }
                }

                //checks if you actually touched this selected object ( card, gravestone)
                if (Input.touchCount > 0)
                {
                    // Every active touch is checked, so any finger can hit the object.
                    for (var i = 0; i < Input.touchCount; ++i)
                    {
                        // The touch's pixel position becomes world space, and z is dropped because
                        // OverlapPoint works in 2D.
                        Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
                        Vector2 touchPos = new Vector2(wp.x, wp.y);

                        // A hit counts only if the collider that OverlapPoint returns at that
                        // point is this object's own; another collider found there instead means
                        // no hit.
                        if (gameObject.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
                        {
                            // Began occurs only on the frame the finger lands, so holding a finger
                            // down or sliding onto the object does not trigger it.
                            if (Input.GetTouch(i).phase == TouchPhase.Began)
                            {
                                // TargetHit moves the object, so later touches in this same loop
                                // are tested against its new position.
                                TargetHit();
                                swooshObject.RegisterHit();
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
        // The health gain is applied by HealthBar; this class keeps no health value of its own.
        healthBarObject.HealthPackPickedUp();

        //sound handling
        if (PlayerPrefs.GetInt("SoundMuted") == 0)
        {
            // The clip plays only when SoundMuted reads 0, which PlayerPrefs also returns for a
            // missing key, so sound is on by default.
            GetComponent<AudioSource>().clip = SoundTargetHit;
            GetComponent<AudioSource>().Play();
        }

        //request target position reset
        ResetScale();
    }
	
	/// <summary>
	/// Draws a new wait, a random point inside the screen margins and a heading that points inward
	/// from that point. It then hides the object at zero scale with the grow counter back at 1.
	/// </summary>
	public void ResetScale()
    {
        // Uniform draw between TimerSpawn minus and plus the interval.
        timerSpawn = UnityEngine.Random.Range(TimerSpawn - TimerPlusMinusInterval, TimerSpawn + TimerPlusMinusInterval);
        // The point lies at least an eighth of the width and a seventh of the height from every
        // edge: on 1920×1080, x falls in 240 to 1680 and y in about 154 to 926 pixels, converted
        // to world space at the near clip plane.
        targetPosVect = mainCamera.ScreenToWorldPoint(new Vector3(UnityEngine.Random.Range(Screen.width / 8f, Screen.width - (Screen.width / 8f)), UnityEngine.Random.Range(Screen.height / 7f, Screen.height - (Screen.height / 7f)), mainCamera.nearClipPlane));

        // Beyond ±1.5 world units on an axis counts as near that side. Integer Random.Range
        // excludes its upper bound, so each corner gets five headings: bottom-left takes 0 to 4,
        // from up round to right.
        if (targetPosVect.x < -1.5 && targetPosVect.y < -1.5)
        {
            randomDirection = UnityEngine.Random.Range(0, 5);
        }
        else if (targetPosVect.x < -1.5 && targetPosVect.y > 1.5)
        {
            // Top-left takes 4 to 8, from right round to down.
            randomDirection = UnityEngine.Random.Range(4, 9);
        }
        else if (targetPosVect.x > 1.5 && targetPosVect.y > 1.5)
        {
            // Top-right takes 8 to 12, from down round to left.
            randomDirection = UnityEngine.Random.Range(8, 13);
        }
        else if (targetPosVect.x > 1.5 && targetPosVect.y < -1.5)
        {
            // Bottom-right takes 12 to 16, from left round to up, and 16 wraps to 0 below.
            randomDirection = UnityEngine.Random.Range(12, 17);
        }
        else if (targetPosVect.x < -1.5)
        {
            // Near the left side only, it takes nine headings, 0 to 8, from up through right to
            // down.
            randomDirection = UnityEngine.Random.Range(0, 9);
        }
        else if (targetPosVect.x > 1.5)
        {
            // Near the right side only, it takes 8 to 16, from down through left to up.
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
            // Near the top only, it takes 4 to 12, from right through down to left.
            randomDirection = UnityEngine.Random.Range(4, 13);
        }
        else randomDirection = UnityEngine.Random.Range(0, 16);
		
        // The wrap keeps the index within 0 to 15: 20 becomes 4, so the ranges above can pass
        // beyond up.
        if (randomDirection > 15)
        {
            randomDirection = randomDirection - 16;
        }

        // Zero scale hides the object until the new wait ends and growth restarts.
        MyTransform.localScale = new Vector3(0, 0, 0);
        MyTransform.localPosition = new Vector3(targetPosVect.x, targetPosVect.y, 0); //assigns random position
        scaleCounter = 1; //resets the counter for the scaling of the object

    }
    /// <summary>
    /// Sets the static flag, so one call pauses every instance of this class; TargetTrap keeps its
    /// own separate flag.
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
    /// Raises drift speed through the divisor in Update. Progress calls it at days 5, 10, 15, 20 and 25.
    /// </summary>
    public void moveSpeedUp()
    {
        // Update reads moveUp on every grow frame, so a faster drift takes effect from the next
        // frame, even during a growth already under way.
        moveUp++; //Moves the object faster at days 5, 10, 15, 20 and 25
    }
}
