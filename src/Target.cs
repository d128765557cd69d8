/*
 * Runs one growing tap target: once the shared stage reaches its StageInit, it grows from zero
 * scale over ScalingCounter frames, may drift in one of sixteen directions, and counts its point
 * value down from 100. A touch on its collider scores it and respawns it elsewhere, while reaching
 * full size damages the player and respawns it. Static fields share the stage, pause and
 * boss-fight state across all Target instances. Ten hits on one target advance the shared stage
 * and shorten that target's growth. When a boss fight is flagged, growth and touch input stop
 * until BossFightDone.
 */
using UnityEngine;

public class Target : MonoBehaviour
{
    public AudioClip[] SoundsTargetHit;
    public AudioClip[] SoundsTargetMissed;
    public float SafeZone;
    /// <summary>
    /// Stage from which this target starts growing; Start lowers it by map and difficulty.
    /// </summary>
    public int StageInit;
    public Sprite[] targetSprites;
    /// <summary>
    /// Minimum selected difficulty; below it, Start removes this target and sets isDestroyed.
    /// </summary>
    public int DifficultyToSpawn;

    private Transform MyTransform;
    private HealthBar healthBarObject;
    private Score scoreObject;
    private Pause pauseObject;
    private TargetBoss bossObject;
    private Swoosh swooshObject;
    private StoreScript store;
    private Progress survivalProgress;
    private TargetTrap trapObject;

    /// <summary>
    /// Hits on this instance since it last advanced the stage; at 10 it resets to 0.
    /// </summary>
    private int speedUpCounter;

    /// <summary>
    /// Still false when a spawn expires unhit, which makes ResetScale play the missed sound.
    /// </summary>
    private bool picHit;
    private bool isAllHPLost;
    private Vector2 mousePos;
    private Vector3 targetPosVect;
    private Vector3 actPos;

    private static int bossStageEvery;
    /// <summary>
    /// Shared by all targets, so a stage advance from any one target lets every target with a lower
    /// StageInit start growing.
    /// </summary>
    private static int stageCurrent;
    private static bool bossFightOngoing;
    private static int bossStageInitCounter;
    private static bool bossFightInitiated;
    private bool bossFightInitiatedPerTarget;
    private float reactionTimer;
    /// <summary>
    /// Closeness of the last tap to the collider center, at most 1, passed to the score.
    /// </summary>
    private float precisionChecker;


    private SpriteRenderer targetRenderer;
    private int mapSelected;
    private int difficultySelected;
    private float movementModifierBase;
    private int bossTypeRandom;
    private TargetBoss[] bossObjects;
    private TargetTrap[] trapObjects;
    private bool resetOnce;
    private bool safeReset;
    /// <summary>
    /// Incremented by moveSpeedUp; enables drift on map 0 and speeds it on every map.
    /// </summary>
    private int moveUp;
    private bool isDestroyed;
    protected static bool paused;

    /// <summary>
    /// Points for a hit: 100 at spawn, minus one per growth frame.
    /// </summary>
    private int scoreTargetCurrent;

    /// <summary>
    /// Number of frames the target takes to grow to full size; it also scales the drift speed.
    /// </summary>
    public float ScalingCounter;

    private Camera mainCamera;
    /// <summary>
    /// Growth frames so far; ResetScale sets it to 1.
    /// </summary>
    private int scaleCounter;


    private int randomPosX;
    private int randomPosY;
    private int randomSoundHit;
    private int randomSoundMissed;
    private int randomSprite;
    /// <summary>
    /// Value 0 to 15, where 0 moves toward +y, 4 toward +x, 8 toward -y and 12 toward -x, with
    /// mixed diagonals between them.
    /// </summary>
    private int randomDirection;

    private bool isItSlow;

    void Awake()
    {
        resetOnce = true;
        MyTransform = transform;
    }

    void Start()
    {
        // Static, so each Target that starts clears the pause for all targets.
        paused = false;

        targetRenderer = gameObject.GetComponent<SpriteRenderer>();
        randomSprite = UnityEngine.Random.Range(0, targetSprites.Length);
        targetRenderer.sprite = targetSprites[randomSprite];
        
        //objects
        healthBarObject = FindObjectOfType(typeof(HealthBar)) as HealthBar;
        scoreObject = FindObjectOfType(typeof(Score)) as Score;
        pauseObject = FindObjectOfType(typeof(Pause)) as Pause;
        bossObject = FindObjectOfType(typeof(TargetBoss)) as TargetBoss;
        bossObjects = FindObjectsOfType(typeof(TargetBoss)) as TargetBoss[];
        swooshObject = FindObjectOfType(typeof(Swoosh)) as Swoosh;                
        store = FindObjectOfType(typeof(StoreScript)) as StoreScript;
        survivalProgress = FindObjectOfType(typeof(Progress)) as Progress;
        trapObject = FindObjectOfType(typeof(TargetTrap)) as TargetTrap;
        trapObjects = FindObjectsOfType(typeof(TargetTrap)) as TargetTrap[];
        //init
        mapSelected = store.GetIntVariable((int)StoreScript.ELVariables.mapSelected);
        difficultySelected = store.GetIntVariable((int)StoreScript.ELVariables.gameDifficulty);
        movementModifierBase = 0;
        mainCamera = Camera.main;
        picHit = true;
        isAllHPLost = false;
        // These statics are shared, so each Target's Start writes the same starting values again.
        bossFightOngoing = false;
        bossFightInitiated = false;
        bossFightInitiatedPerTarget = false;
        speedUpCounter = 0;
        stageCurrent = 1; //normally it starts as 1
        bossStageInitCounter = stageCurrent;
        bossStageEvery = 4;      
        ResetScale();
        // Example: ScalingCounter 150 on map 0 gives 150/(15/1)=10, adding (150-10)*0.5=70 for
        // 220; on map 2 it gives 150/5=30, adding 60 for 210; on map 14 it adds nothing.
        ScalingCounter += (ScalingCounter - ScalingCounter /(15f / (mapSelected + 1)))*0.5f;
               

        // From here on, isDestroyed makes Update and ResetScale do nothing for this instance.
        if (difficultySelected < DifficultyToSpawn)
        {
            DestroyObject(this);
            isDestroyed = true;
        }

        // Example: StageInit 4 on map 6 with difficulty 2 becomes 4-2-2=0, so the target grows
        // from the first stage; the clamp below catches negative results.
        if (mapSelected > 5)
        {
            StageInit = StageInit - 2;
        }
        else if (mapSelected > 2)
        {
            StageInit = StageInit - 1;
        }

        if (difficultySelected == 1)
        {
            StageInit = StageInit - 1;
        }
        else if (difficultySelected == 2)
        {
            StageInit = StageInit - 2;
        }

        if (StageInit < 0)
        {
            StageInit = 0;
        }      
        
        // Growth lasting over 180 frames also slows the drift to 60 percent in Update.
        if (ScalingCounter > 180)
        {
            isItSlow = true;
        }
    }

    void Update()
    {
        if (!isDestroyed)
        {
            // Because these flags are static, this branch runs once per boss fight: the first
            // Target to update after BossFightStart picks the boss for all. Range(0,4) yields 0 to
            // 3, so four TargetBoss objects must be found.
            if (bossFightOngoing && !bossFightInitiated)
            {
                bossTypeRandom = UnityEngine.Random.Range(0, 4);
                bossObjects[bossTypeRandom].BossFightStart(bossTypeRandom);
                bossStageInitCounter = 0;
                bossFightInitiated = true;
                ResetScale();
                resetOnce = false;

                // Boss types 2 and 3 accelerate every trap; BossFightDone normalizes them again.
                if (bossTypeRandom == 2 || bossTypeRandom == 3)
                {
                    foreach (TargetTrap trapObject in trapObjects)
                    {
                        trapObject.Accelrate();
                    }
                }
            }

            if (!paused && !bossFightOngoing)
            {
                // Example: on this target's tenth hit, ScalingCounter 100 becomes 97, so growth is
                // shorter; the reductions stop once the value is 34 or less.
                if (speedUpCounter == 10)
                {
                    stageCurrent++;
                    speedUpCounter = 0;
                    survivalProgress.StageUp();

                    if (ScalingCounter > 34)
                    {
                        ScalingCounter = ScalingCounter - 3;
                    }
                }

                if (StageInit <= stageCurrent)
                {
                    if (!isAllHPLost)
                    {
                        // Scale starts at 0 with scaleCounter 1 and gains 1/ScalingCounter per
                        // frame, so ScalingCounter 200 gives 199 frames ending at scale 0.995.
                        // Growth is counted per frame, not per second, and after 100 frames the
                        // point value is zero or below.
                        if (scaleCounter < (int)ScalingCounter)
                        {
                            scoreTargetCurrent--;
                            MyTransform.localScale += new Vector3(1 / ScalingCounter, 1 / ScalingCounter, 0);
                            scaleCounter++;
                            
                            // Accumulates only during growth frames, measuring time from spawn to
                            // hit or expiry.
                            reactionTimer += Time.deltaTime;

                            // Example: ScalingCounter 200 on map 2 with moveUp 0 gives
                            // 200/(32000-2500), about 0.0068 world units per frame; each extra map
                            // level or moveUp step removes 1250 from the divisor.
                            movementModifierBase = ScalingCounter/(32000 - (mapSelected + moveUp)*1250);
                            
                            if (isItSlow)
                            {                        
                                movementModifierBase = movementModifierBase*0.6f;
                            }

                            // On map 0, targets stay still until moveSpeedUp has been called.
                            if (mapSelected > 0 || moveUp > 0)
                            {           
                                actPos = MyTransform.localPosition;

                                // The random factors are redrawn every frame, so diagonal paths
                                // wobble, while directions 0, 4, 8 and 12 move along a straight
                                // axis.
                                if (randomDirection == 0)
                                {
                                    MyTransform.localPosition = new Vector3(actPos.x, actPos.y + movementModifierBase, 0);
                                }
                                else if (randomDirection == 1)
                                {
                                    MyTransform.localPosition = new Vector3(actPos.x + movementModifierBase / UnityEngine.Random.Range(1f,3f), actPos.y + movementModifierBase * UnityEngine.Random.Range(0.3f, 1f), 0);
                                }
                                else if (randomDirection == 2)
                                {
                                    MyTransform.localPosition = new Vector3(actPos.x + movementModifierBase * UnityEngine.Random.Range(0.3f, 1f), actPos.y + movementModifierBase * UnityEngine.Random.Range(0.3f, 1f), 0);
                                }
                                else if (randomDirection == 3)
                                {
                                    MyTransform.localPosition = new Vector3(actPos.x + movementModifierBase * UnityEngine.Random.Range(0.3f, 1f), actPos.y + movementModifierBase / UnityEngine.Random.Range(1f,3f), 0);
                                }
                                else if (randomDirection == 4)
                                {
                                    MyTransform.localPosition = new Vector3(actPos.x + movementModifierBase, actPos.y, 0);
                                }
                                else if (randomDirection == 5)
                                {
                                    MyTransform.localPosition = new Vector3(actPos.x + movementModifierBase * UnityEngine.Random.Range(0.3f, 1f), actPos.y - movementModifierBase / UnityEngine.Random.Range(1f,3f), 0);
                                }
                                else if (randomDirection == 6)
                                {
                                    MyTransform.localPosition = new Vector3(actPos.x + movementModifierBase * UnityEngine.Random.Range(0.3f, 1f), actPos.y - movementModifierBase * UnityEngine.Random.Range(0.3f, 1f), 0);
                                }
                                else if (randomDirection == 7)
                                {
                                    MyTransform.localPosition = new Vector3(actPos.x + movementModifierBase / UnityEngine.Random.Range(1f,3f), actPos.y - movementModifierBase * UnityEngine.Random.Range(0.3f, 1f), 0);
                                }
                                else if (randomDirection == 8)
                                {
                                    MyTransform.localPosition = new Vector3(actPos.x, actPos.y - movementModifierBase, 0);
                                }
                                else if (randomDirection == 9)
                                {
                                    MyTransform.localPosition = new Vector3(actPos.x - movementModifierBase / UnityEngine.Random.Range(1f, 3f), actPos.y - movementModifierBase * UnityEngine.Random.Range(0.3f, 1f), 0);
                                }
                                else if (randomDirection == 10)
                                {
                                    MyTransform.localPosition = new Vector3(actPos.x - movementModifierBase * UnityEngine.Random.Range(0.3f, 1f), actPos.y - movementModifierBase * UnityEngine.Random.Range(0.3f, 1f), 0);
                                }
                                else if (randomDirection == 11)
                                {
                                    MyTransform.localPosition = new Vector3(actPos.x - movementModifierBase * UnityEngine.Random.Range(0.3f, 1f), actPos.y - movementModifierBase / UnityEngine.Random.Range(1f,3f), 0);
                                }
                                else if (randomDirection == 12)
                                {
                                    MyTransform.localPosition = new Vector3(actPos.x - movementModifierBase, actPos.y, 0);
                                }
                                else if (randomDirection == 13)
                                {
                                    MyTransform.localPosition = new Vector3(actPos.x - movementModifierBase * UnityEngine.Random.Range(0.3f, 1f), actPos.y + movementModifierBase / UnityEngine.Random.Range(1f,3f), 0);
                                }
                                else if (randomDirection == 14)
                                {
                                    MyTransform.localPosition = new Vector3(actPos.x - movementModifierBase * UnityEngine.Random.Range(0.3f, 1f), actPos.y + movementModifierBase * UnityEngine.Random.Range(0.3f, 1f), 0);
                                }
                                else if (randomDirection == 15)
                                {
                                    MyTransform.localPosition = new Vector3(actPos.x - movementModifierBase / UnityEngine.Random.Range(1f, 3f), actPos.y + movementModifierBase * UnityEngine.Random.Range(0.3f, 1f), 0);
                                }
                            }
                        }
                        else
                        {
                            // Full size without a hit: the player takes damage, and the respawn
                            // plays the missed sound because picHit is still false. A miss is then
                            // sent to the score.
                            isAllHPLost = healthBarObject.PlayerHitByZombie();
                            ResetScale();
                            scoreObject.UpdateScore(0, 0, 0, false);
                            reactionTimer = 0;
                        }
                    }
                    else
                    {
                        // Called on every frame while the flag stays set and the stage has been
                        // reached.
                        pauseObject.GameOver(false, false);
                    }
                }

                // Touches are read even before this target's stage arrives, but never while paused
                // or during a boss fight.
                if (Input.touchCount > 0)
                {
                    for (int i = 0; i < Input.touchCount; i++)
                    {
                        Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
                        Vector2 touchPos = new Vector2(wp.x, wp.y);

                        // OverlapPoint returns a single collider, so where targets overlap, only
                        // the one it returns takes the tap.
                        if (gameObject.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
                        {
                            if (Input.GetTouch(i).phase == TouchPhase.Began)
                            {
                                Vector2 collPos = gameObject.GetComponent<Collider2D>().transform.position;
                                Vector2 deltaXY = new Vector2(Mathf.Abs(touchPos.x - collPos.x), Mathf.Abs(touchPos.y - collPos.y));
                                float deltaXYDistance = Mathf.Sqrt(deltaXY.x * deltaXY.x + deltaXY.y * deltaXY.y);
                                // Precision is 1.25 minus the distance from the center, capped at
                                // 1: a distance of 0.1 gives 1, and 0.5 gives 0.75.
                                precisionChecker = 1 - deltaXYDistance + 0.25f;

                                if (precisionChecker > 1f)
                                {
                                    precisionChecker = 1;
                                }

                                TargetHit();
                                // Target.Update runs before Swoosh.LateUpdate, so this stops the
                                // same tap from swooshing or scheduling a combo reset.
                                swooshObject.RegisterHit();                           
                            }
                        }
                    }
                }
            }

            // When a boss fight starts, each target resets once to zero scale at a new spot, which
            // hides it for the fight; BossFightDone clears safeReset.
            if (!safeReset && bossFightOngoing)
            {
                ResetScale();
                safeReset = true;
            }
        }
    }

    /// <summary>
    /// Scores the current spawn, counts the hit toward the next stage, and respawns the target with
    /// a hit sound.
    /// </summary>
    void TargetHit()
    {
        // Once the countdown reaches zero or below, a hit still earns 1 point.
        if (scoreTargetCurrent > 0)
        {
            scoreObject.UpdateScore(scoreTargetCurrent, reactionTimer, precisionChecker, true);
        }
        else
        {
            scoreObject.UpdateScore(1, reactionTimer, precisionChecker, true);
        }
        // Setting picHit before ResetScale keeps a hit from playing the missed sound.
        picHit = true;
        speedUpCounter++;
        
        RandomHitSound();
        ResetScale();

        reactionTimer = 0;
    }

    /// <summary>
    /// Respawns at a random point with zero scale and a new direction; called for hits, expiries,
    /// boss fights and from outside.
    /// </summary>
    public void ResetScale()
    {
        if (!isDestroyed)
        {
            // During a boss fight, a spawn that expired unhit is hidden silently.
            if (!picHit && !bossFightOngoing)
            {
                RandomMissedSound();
            }
            picHit = false;
            scoreTargetCurrent = 100;
            
            // Margins of one eighth of the width and one seventh of the height keep spawns off the
            // edges: on an 800x480 screen, x lies in 100..700 and y in about 69..411.
            targetPosVect = mainCamera.ScreenToWorldPoint(new Vector3(Random.Range(Screen.width / 8f, Screen.width - Screen.width / 8f), Random.Range(Screen.height / 7f, Screen.height - Screen.height / 7f), mainCamera.nearClipPlane));
            
            //choose a random direction pointing away from the nearest screen edge
            if (targetPosVect.x < -1.5 && targetPosVect.y < -1.5)
            {
                // Thresholds are ±1.5 world units; the int Range excludes the upper bound, so a
                // bottom-left spawn gets 0 to 4, from up round to right.
                randomDirection = UnityEngine.Random.Range(0, 5);
            }
            else if (targetPosVect.x < -1.5 && targetPosVect.y > 1.5)
            {
                randomDirection = UnityEngine.Random.Range(4, 9);
            }
            else if (targetPosVect.x > 1.5 && targetPosVect.y > 1.5)
            {
                randomDirection = UnityEngine.Random.Range(8, 13);
            }
            else if (targetPosVect.x > 1.5 && targetPosVect.y < -1.5)
            {
                // This range can return 16, which the wrap below turns into 0 (up).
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
                // Values 16 to 20 wrap to 0 to 4 below, so a bottom spawn gets 12 to 15 or 0 to 4,
                // all centered on up.
                randomDirection = UnityEngine.Random.Range(12, 21);
                
            }
            else if (targetPosVect.y > 1.5)
            {
                randomDirection = UnityEngine.Random.Range(4, 13);
            }
            else
            {
                randomDirection = UnityEngine.Random.Range(0, 16);
            }

            //validate overflown directions
            if (randomDirection > 15)
            {
                // Example: 18 becomes 2, an up-right direction.
                randomDirection -= 16;
            }

            // Zero scale together with scaleCounter 1 restarts the growth in Update.
            MyTransform.localScale = new Vector3(0, 0, 0);

            MyTransform.localPosition = new Vector3(targetPosVect.x, targetPosVect.y, 0);
            scaleCounter = 1;
        }
    }

    /// <summary>
    /// Marks the spawn as hit first, so a respawn forced from outside plays no missed sound.
    /// </summary>
    public void ResetScaleSilent()
    {
        picHit = true;
        ResetScale();
    }


    void RandomHitSound()
    {        
        randomSoundHit = Random.Range(0, SoundsTargetHit.Length);

        if (PlayerPrefs.GetInt("SoundMuted") == 0)
        {
            GetComponent<AudioSource>().clip = SoundsTargetHit[randomSoundHit];

            GetComponent<AudioSource>().Play();
        }
    }

    void RandomMissedSound()
    {
        randomSoundMissed = Random.Range(0, SoundsTargetMissed.Length);

        if (PlayerPrefs.GetInt("SoundMuted") == 0)
        {
            GetComponent<AudioSource>().clip = SoundsTargetMissed[randomSoundMissed];

            GetComponent<AudioSource>().Play();
        }
    }

    public void OnPauseGame()
    {
        // Static, so one call pauses every target.
        paused = true;
    }

    public void OnResumeGame()
    {
        paused = false;
    }

    /// <summary>
    /// Clearing the static flags lets Update resume growth and lets the next BossFightStart choose
    /// a new boss.
    /// </summary>
    public void BossFightDone()
    {
        bossFightOngoing = false;
        bossFightInitiated = false;
        bossFightInitiatedPerTarget = false;
        safeReset = false;

        foreach (TargetTrap trapObject in trapObjects)
        {
            trapObject.Normalize();
        }
    }

    /// <summary>
    /// Game over follows in Update on a later frame, once this target's stage has been reached.
    /// </summary>
    public void SetAllHPLost()
    {
        isAllHPLost = true;
    }

    /// <summary>
    /// Only raises the shared flag; the boss is picked on the next Update of any target.
    /// </summary>
    public void BossFightStart()
    {
        bossFightOngoing = true;
    }

    /// <summary>
    /// Each call enables drift on map 0 and removes another 1250 from the drift divisor.
    /// </summary>
    public void moveSpeedUp()
    {
        moveUp++;
    }
}
