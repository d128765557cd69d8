/*
 * Drives one boss target in a tap game: Start caches scene objects and tunes the target's timing
 * and hit count from the stored map and difficulty. Update then acts only while the shared fight
 * flags allow it and this instance's BossType equals the type picked by BossFightStart. Each frame
 * the target grows, and for some names also drifts through MoveIt, until a frame budget runs out;
 * then the player is hurt or the game ends, and the target respawns through NewPos. Touches that
 * begin on its collider add shared hits, score, play a non-repeating hit sound and shrink the boss
 * health bar, and once enough hits land the fight closes and BossFightController is asked to start
 * the next one. Many flags and counters are static, so every TargetBoss instance reads and writes
 * the same fight state, and BarIn must follow BossFightStart before any of this runs.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// Per-frame behaviour and spawn regions are chosen by the GameObject's name; BossType only decides
/// which instance is active and whether NewPos picks a heading.
/// </summary>
public class TargetBoss : MonoBehaviour {

	Transform MyTransform;

	public AudioClip[] SoundsTargetMissed;
	HealthBar healthBarObject;
	Score scoreObject;
	Pause pauseObject;
	Target targetObject;
	TargetBoss[] bossTargetObjects;
	Swoosh swooshObject;
	StoreScript store;

	private BossFightController bossControl;
	private HealthBarBoss bossHPObject;
	/// <summary>
	/// Static like the other fight flags here, so BossFightStart or ResetScale on any instance
	/// changes it for all of them.
	/// </summary>
	private static bool bossFightOngoing;
	/// <summary>
	/// Number of frames a target grows before it counts as missed; Start enlarges it by map, and
	/// each won fight lowers it by 5 while it is above 34.
	/// </summary>
	public float ScalingCounter;
	public float CenterPlusMinusInterval;
	public int HitsToBeatBoss;
	public int ScoreBoss;
	public int ScorePlusMinusInterval;
	public Sprite[] targetSprites;

	public GUIStyle BossTitleStyle;
	public int BossTitleScaleDoneFrame;
	public int BossType;
	private static int stageCurrent;
	/// <summary>
	/// Shared hit count for the current fight; zeroed by Start and by ResetScale.
	/// </summary>
	private static int hitsDoneToBoss;
	private static bool bossFightTitleDone;
	private static bool bossFightInitDone;
	public float SafeZone;
	/// <summary>
	/// Type passed to the last BossFightStart; only the instance whose BossType equals it runs the
	/// fight logic in Update.
	/// </summary>
	private static int bossTypeRandom;
	/// <summary>
	/// Keeps the win branch from running twice until the next BossFightStart clears it.
	/// </summary>
	private static bool isFightDone;

	/// <summary>
	/// Shared hits required before MoveIt-driven targets start to grow and move; Start may raise it
	/// to 100.
	/// </summary>
	public int delaySpawnByHit;
	private bool targetsHidden;

	private Camera mainCamera;
	/// <summary>
	/// Frames grown since the last respawn; NewPos sets it to 1, and the target counts as missed
	/// when it reaches (int)ScalingCounter.
	/// </summary>
	private int scaleCounter;
	private int randomPosX;
	private int randomPosY;
	private int randomSoundHit;
	private int randomSoundMissed;
	private int randomSprite;
	private int randomDirection;

	private bool isItSlow;

	private SpriteRenderer targetRenderer;

	private Vector2 mousePos;
	private Vector3 targetPosVect;
	private Vector3 actPos;
	private float movementModifierBase;
	private int movementModifierUp;
	private int mapSelected;
	private int diffSelected;

	/// <summary>
	/// Set to 1 by a win and consumed on this instance's next active frame.
	/// </summary>
	private int speedUpCounter;
	private bool isAllHPLost;
	/// <summary>
	/// False means this instance still owes the emergency reset at the end of Update.
	/// </summary>
	private bool safeReset;

	private SoundBossHit[] bossHitSounds;
	private Target[] targetObjects;
	/// <summary>
	/// Marks which hit sounds were used in the current cycle; it is one longer than the sound list,
	/// and only indices below the list length are ever drawn.
	/// </summary>
	private bool[] bossHitSoundsPlayed;
	private int bossHitSoundsUsed;
	private bool bossHitSoundStillNeedsToBePicked;

	private int bossFightTitleScaleCurrent;
	private SoundIntro bossTitleSound;

	void Start () {

		MyTransform = transform;

		// These are static, so every instance's Start clears the shared fight state again.
		paused = false;
		bossFightOngoing = false;
		bossFightInitDone = false;
		bossFightTitleDone = false;

		targetRenderer = gameObject.GetComponent<SpriteRenderer> ();

		randomSprite = UnityEngine.Random.Range (0, targetSprites.Length);
		targetRenderer.sprite = targetSprites [randomSprite];

		healthBarObject = FindObjectOfType (typeof(HealthBar)) as HealthBar;
		scoreObject = FindObjectOfType (typeof(Score)) as Score;
		pauseObject = FindObjectOfType (typeof(Pause)) as Pause;
		targetObject = FindObjectOfType (typeof(Target)) as Target;
		targetObjects = FindObjectsOfType (typeof(Target)) as Target[];
		bossTargetObjects = FindObjectsOfType (typeof (TargetBoss)) as TargetBoss[];
		bossHitSounds = FindObjectsOfType (typeof(SoundBossHit)) as SoundBossHit[];
		swooshObject = FindObjectOfType (typeof(Swoosh)) as Swoosh;
		bossTitleSound = FindObjectOfType (typeof(SoundIntro)) as SoundIntro;
		store = FindObjectOfType (typeof(StoreScript)) as StoreScript;

		bossControl = FindObjectOfType (typeof(BossFightController)) as BossFightController;
		bossHPObject = FindObjectOfType (typeof(HealthBarBoss)) as HealthBarBoss;

		// StoreScript must be in the scene, because the lookup result is dereferenced here without
		// a check.
		mapSelected = store.GetIntVariable ((int)StoreScript.ELVariables.mapSelected);
		diffSelected = store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty);

		Debug.Log ("- bossHitSounds.Length: " + bossHitSounds.Length);

		bossHitSoundsPlayed = new bool[bossHitSounds.Length + 1];

		for (int i = 0; i < bossHitSoundsPlayed.Length; i++) {
			bossHitSoundsPlayed[i] = false;
		}
			
		mainCamera = Camera.main;

		isAllHPLost = false;
		hitsDoneToBoss = 0;
		targetsHidden = false;
		bossHitSoundsUsed = 0;
		bossHitSoundStillNeedsToBePicked = false;
		speedUpCounter = 0;
		stageCurrent = 1;
		// ResetScale multiplies HitsToBeatBoss by 1.075 before the difficulty factor below, e.g.
		// 20 becomes 21 here and then 24 on difficulty 1 (21 * 1.175 = 24.675, truncated).
		ResetScale ();

		// is after x rounds, random reaction spawn is off
		if ((mapSelected < 2 && delaySpawnByHit > 3)
			|| (mapSelected < 3 && delaySpawnByHit > 4)
			|| (mapSelected < 4 && delaySpawnByHit > 5)
			|| (mapSelected < 5 && delaySpawnByHit > 6)
			|| (mapSelected < 6 && delaySpawnByHit > 7)
			|| (mapSelected < 7 && delaySpawnByHit > 8)) {
			
			// The threshold works out to max(3, mapSelected + 2) for maps 0 to 6, e.g. map 4
			// switches movement off above 6; with 100, MoveIt waits for 100 shared hits. Map 7 or
			// higher never matches.
			delaySpawnByHit = 100;
		}

		// Adds half of what is left after subtracting ScalingCounter / (15 / (map + 1)), so higher
		// maps add less: 100 on map 0 becomes 100 + (100 - 6.67) * 0.5 = 146.67, on map 2 it
		// becomes 140, and from map 14 on nothing is added.
		ScalingCounter += (ScalingCounter - (ScalingCounter / (15f / (mapSelected + 1f)))) * 0.5f;

		// The casts truncate: on difficulty 2, 21 becomes 28 (21 * 1.35 = 28.35).
		if (diffSelected == 1) {
			HitsToBeatBoss = (int)(HitsToBeatBoss * 1.175f);
		}
		else if (diffSelected == 2) {
			HitsToBeatBoss = (int)(HitsToBeatBoss * 1.35f);
		}

		// Checked after the map increase; isItSlow cuts MoveIt's step to 60%.
		if (ScalingCounter > 180) {
			isItSlow = true;
		}
	}

	void Update () {
		
		// All four must hold: this is the boss picked by BossFightStart, the game isn't paused, a
		// fight is on and BarIn has run.
		if ((bossTypeRandom == BossType) && (!paused) && (bossFightOngoing) && (bossFightTitleDone)) {
			
			// A win leaves speedUpCounter at 1, so the next fight this instance runs is 5 frames
			// shorter, but only while ScalingCounter is above 34.
			if (speedUpCounter == 1) {
				stageCurrent++;
				speedUpCounter = 0;

				if (ScalingCounter > 34) {
					ScalingCounter -= 5;
				}
			}

			// BARE BUTTONS FOR CLICK - !!! :D
			if (Input.GetMouseButtonDown (0)) {
				mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			}

			if (!isAllHPLost) {

				// Boss 01 grows in place by 1.9 / ScalingCounter per frame; with 146.67 it takes
				// 145 steps from scale 0 to about 1.88, and running out sets isAllHPLost directly
				// without touching the health bar.
				if (gameObject.name == "Target Boss 01") {
					if (scaleCounter < (int)ScalingCounter) {
						MyTransform.localScale += new Vector3((1.9f / ScalingCounter), (1.9f / ScalingCounter), 0f);
						scaleCounter++;
					}
					else {
						isAllHPLost = true;
						scoreObject.UpdateScore (0, 0f, 0f, false);
					}
				}
				else if ((gameObject.name == "Target Boss 02") ||
				        (gameObject.name == "Target Boss 02 02") ||
				        (gameObject.name == "Target Boss 02 03") ||
				        (gameObject.name == "Target Boss 02 04") ||
				        (gameObject.name == "Target Boss 02 05") ||
				        (gameObject.name == "Target Boss 02 06") ||
				        (gameObject.name == "Target Boss 02 07")) {

					// These only grow through MoveIt, so until delaySpawnByHit shared hits land
					// the target neither grows nor moves and scaleCounter stays where it is.
					if (scaleCounter < (int)ScalingCounter) {
						if (delaySpawnByHit <= hitsDoneToBoss) {
							MoveIt ();
						}
					} 
					else {
						// PlayerHitByBossLight returns whether all health is gone; if not, the
						// target respawns with a miss sound. The zero-score call runs in both
						// cases.
						isAllHPLost = healthBarObject.PlayerHitByBossLight ();
						if (!isAllHPLost) {
							ResetScaleOngoing ();
							RandomMissedSound ();
						}
						scoreObject.UpdateScore (0, 0f, 0f, false);
					}
				}
				else if ((gameObject.name == "Target Boss 03") ||
				        (gameObject.name == "Target Boss 03 02")) {
				
					// Boss 03 grows in place more slowly than 01, at 1.4 / ScalingCounter per
					// frame, and a miss costs a heavy hit instead of a light one.
					if (scaleCounter < (int)ScalingCounter) {
						MyTransform.localScale += new Vector3((1.4f / ScalingCounter), (1.4f / ScalingCounter), 0f);
						scaleCounter++;

					} 
					else {
						isAllHPLost = healthBarObject.PlayerHitByBossHeavy ();
						if (!isAllHPLost) {
							ResetScaleOngoing ();
							RandomMissedSound ();
						}
						scoreObject.UpdateScore (0, 0f, 0f, false);
					}
				}
				else if ((gameObject.name == "Target Boss 04") ||
					(gameObject.name == "Target Boss 04 02") ||
					(gameObject.name == "Target Boss 04 03") ||
					(gameObject.name == "Target Boss 04 04") ||
					(gameObject.name == "Target Boss 04 05")) {

					if (scaleCounter < (int)ScalingCounter) {
						if (delaySpawnByHit <= hitsDoneToBoss) {
							MoveIt ();	
						}
					} 
					else {
						isAllHPLost = healthBarObject.PlayerHitByBossLight ();
						if (!isAllHPLost) {
							ResetScaleOngoing ();
							RandomMissedSound ();
						}

						scoreObject.UpdateScore (0, 0f, 0f, false);
					}
				}
			}
			else {
				// Runs on every active frame while isAllHPLost holds, so the miss sound and both
				// GameOver calls repeat until one of the gate conditions changes.
				RandomMissedSound ();
				healthBarObject.GameOver ();
				pauseObject.GameOver (false, false);

			}


			// MOBILE :)
			if (Input.touchCount > 0) {
				
				// OverlapPoint returns a single collider at the point, so a touch counts only when
				// that collider is this target's own.
				for (var i = 0; i < Input.touchCount; i++) {

					Vector3 w = Camera.main.ScreenToWorldPoint( Input.GetTouch(i).position);
					Vector2 touchPos = new Vector2(w.x, w.y);

					if (gameObject.GetComponent< Collider2D >()== Physics2D.OverlapPoint (touchPos) ) {

						// Only the first frame of a touch counts, so holding a finger scores once.
						if (Input.GetTouch(i).phase == TouchPhase.Began){
							hitsDoneToBoss++;
							// The int overload of Random.Range excludes its upper bound, so
							// ScoreBoss 50 with interval 10 gives 40 to 59.
							scoreObject.UpdateScore ((UnityEngine.Random.Range (ScoreBoss - ScorePlusMinusInterval, ScoreBoss + ScorePlusMinusInterval)), 
								0f, 0f, true);

							RandomHitSound ();
							swooshObject.RegisterHit ();
							// Passes the remaining fraction, e.g. 24 to beat with 6 done gives 18
							// / 24 = 0.75.
							bossHPObject.ChangeSize ((HitsToBeatBoss - hitsDoneToBoss) / (float)HitsToBeatBoss);

							// Bosses 01 and 03 keep growing where they are when hit; the 02 and 04
							// groups respawn after every hit except the winning one.
							if (gameObject.name == "Target Boss 01") {

							}
							else if ((gameObject.name == "Target Boss 02") ||
							        (gameObject.name == "Target Boss 02 02") ||
							        (gameObject.name == "Target Boss 02 03") ||
							        (gameObject.name == "Target Boss 02 04") ||
							        (gameObject.name == "Target Boss 02 05") ||
							        (gameObject.name == "Target Boss 02 06") ||
							        (gameObject.name == "Target Boss 02 07")) {
								if (hitsDoneToBoss < HitsToBeatBoss) {
									ResetScaleOngoing ();
								}
							}
							else if ((gameObject.name == "Target Boss 03") ||
								(gameObject.name == "Target Boss 03 02")) {
							}
							else if ((gameObject.name == "Target Boss 04") ||
							        (gameObject.name == "Target Boss 04 02") ||
							        (gameObject.name == "Target Boss 04 03") ||
							        (gameObject.name == "Target Boss 04 04") ||
							        (gameObject.name == "Target Boss 04 05")) {
							
								if (hitsDoneToBoss < HitsToBeatBoss) {
									ResetScaleOngoing ();
								}
							}

							// isFightDone stops this block from repeating if more hits land before
							// the next BossFightStart.
							if (hitsDoneToBoss >= HitsToBeatBoss && !isFightDone) {

								isFightDone = true;
								speedUpCounter++;
								// ResetScale clears the shared hit count and fight flag, respawns
								// this target, raises HitsToBeatBoss by 7.5% and turns the swoosh
								// back on a second later.
								ResetScale ();
								// BossFightInit below resets every boss, so none takes the
								// emergency reset for this fight.
								foreach (TargetBoss boss in bossTargetObjects) {
									boss.safeReset = true;
								}

								targetObject.BossFightDone ();
								// With both flags cleared, the next fight needs BossFightStart and
								// BarIn again before Update acts.
								bossFightInitDone = false;
								bossFightTitleDone = false;
								targetsHidden = false;
								bossControl.BossFightInit();
								bossHPObject.MoveOutside ();
							}
						}
					}
				}
			}
		}

		// emergency fight reset
		if ((!safeReset) && (!bossFightOngoing)) {
			// Runs on every instance regardless of the gate above; since safeReset starts false,
			// it also fires on the first frame after Start unless BossFightStart came first,
			// adding another 7.5% to HitsToBeatBoss.
			ResetScale ();
			safeReset = true;
		}
	}

	void OnGUI() {
	}

	/// <summary>
	/// Picks one of 16 headings for MoveIt (0 is +y, 4 is +x, 8 is -y, 12 is -x, clockwise in
	/// between), limited to those pointing away from any side where the spawn point lies more than
	/// 1.2 world units off centre.
	/// </summary>
	void DirectionRandomizer() {

		if (targetPosVect.x < -1.2f && targetPosVect.y < -1.2f) {
			randomDirection = UnityEngine.Random.Range (0, 5);
		} 
		else if (targetPosVect.x < -1.2f && targetPosVect.y > 1.2f) {
			randomDirection = UnityEngine.Random.Range (4, 9);
		} 		
		else if (targetPosVect.x > 1.2f && targetPosVect.y > 1.2f) {
			randomDirection = UnityEngine.Random.Range (8, 13);
		} 		
		else if (targetPosVect.x > 1.2f && targetPosVect.y < -1.2f) {
			randomDirection = UnityEngine.Random.Range (12, 17);
		} 
		else if (targetPosVect.x < -1.2f) {
			randomDirection = UnityEngine.Random.Range (0, 9);
		} 		
		else if (targetPosVect.x > 1.2f) {
			randomDirection = UnityEngine.Random.Range (8, 17);
		} 
		else if (targetPosVect.y < -1.2f) {
			// Values past 15 wrap: for a low spawn, 12 to 20 becomes 12 to 15 and then 0 to 4,
			// i.e. left through up to right.
			randomDirection = UnityEngine.Random.Range (12, 21);
		} 
		else if (targetPosVect.y > 1.2f) {
			randomDirection = UnityEngine.Random.Range (4, 13);
		}
		else {
			// Near the centre any of the 16 headings can come up, since the upper bound 16 is
			// excluded.
			randomDirection = UnityEngine.Random.Range (0, 16);
		}

		if (randomDirection > 15) {
			randomDirection -= 16;
		}
	}

	/// <summary>
	/// Called once per active frame for the 02 and 04 groups: grows by 0.88 / ScalingCounter,
	/// counts the frame and moves one step along randomDirection.
	/// </summary>
	void MoveIt() {

		MyTransform.localScale += new Vector3((0.88f / ScalingCounter), (0.88f / ScalingCounter), 0f);
		scaleCounter++;
		movementModifierUp = (mapSelected + 5);

		// The step grows with ScalingCounter and with the map: on map 0 the divisor is 27000, so
		// 146.67 moves about 0.0054 units per frame, and map 2 uses 25000. A larger ScalingCounter
		// also means more frames, so total drift rises faster than linearly.
		movementModifierBase = ScalingCounter / (32000 - (movementModifierUp * 1000));

		if (isItSlow) {
			movementModifierBase *= 0.6f;
		}

		actPos = MyTransform.localPosition;

		// Straight headings move the full step; in-between ones scale each axis by fresh random
		// factors every frame, so the path jitters.
		if (randomDirection == 0) {
			MyTransform.localPosition = new Vector3 (actPos.x, actPos.y + movementModifierBase, 0f);
		}
		else if (randomDirection == 1) {
			MyTransform.localPosition = new Vector3 (actPos.x + movementModifierBase / UnityEngine.Random.Range (1f, 3f), actPos.y + movementModifierBase * UnityEngine.Random.Range (0.3f, 1f), 0f);
		}
		else if (randomDirection == 2) {
			MyTransform.localPosition = new Vector3 (actPos.x + movementModifierBase * UnityEngine.Random.Range (0.3f, 1f), actPos.y + movementModifierBase * UnityEngine.Random.Range (0.3f, 1f), 0f);
		}
		else if (randomDirection == 3) {
			MyTransform.localPosition = new Vector3 (actPos.x + movementModifierBase * UnityEngine.Random.Range (0.3f, 1f), actPos.y + movementModifierBase / UnityEngine.Random.Range (1f, 3f), 0f);
		}
		else if (randomDirection == 4) {
			MyTransform.localPosition = new Vector3 (actPos.x + movementModifierBase, actPos.y, 0f);
		}
		else if (randomDirection == 5) {
			MyTransform.localPosition = new Vector3 (actPos.x + movementModifierBase * UnityEngine.Random.Range (0.3f, 1f), actPos.y - movementModifierBase / UnityEngine.Random.Range (1f, 3f), 0f);
		}
		else if (randomDirection == 6) {
			MyTransform.localPosition = new Vector3 (actPos.x + movementModifierBase * UnityEngine.Random.Range (0.3f, 1f), actPos.y - movementModifierBase * UnityEngine.Random.Range (0.3f, 1f), 0f);
		}
		else if (randomDirection == 7) {
			MyTransform.localPosition = new Vector3 (actPos.x + movementModifierBase / UnityEngine.Random.Range (1f, 3f), actPos.y - movementModifierBase * UnityEngine.Random.Range (0.3f, 1f), 0f);
		}
		else if (randomDirection == 8) {
			MyTransform.localPosition = new Vector3 (actPos.x, actPos.y - movementModifierBase, 0f);
		}
		else if (randomDirection == 9) {
			MyTransform.localPosition = new Vector3 (actPos.x - movementModifierBase / UnityEngine.Random.Range (1f, 3f), actPos.y - movementModifierBase * UnityEngine.Random.Range (0.3f, 1f), 0f);
		}
		else if (randomDirection == 10) {
			MyTransform.localPosition = new Vector3 (actPos.x - movementModifierBase * UnityEngine.Random.Range (0.3f, 1f), actPos.y - movementModifierBase * UnityEngine.Random.Range (0.3f, 1f), 0f);
		}
		else if (randomDirection == 11) {
			MyTransform.localPosition = new Vector3 (actPos.x - movementModifierBase * UnityEngine.Random.Range (0.3f, 1f), actPos.y - movementModifierBase / UnityEngine.Random.Range (1f, 3f), 0f);
		}
		else if (randomDirection == 12) {
			MyTransform.localPosition = new Vector3 (actPos.x - movementModifierBase, actPos.y, 0f);
		}
		else if (randomDirection == 13) {
			MyTransform.localPosition = new Vector3 (actPos.x - movementModifierBase * UnityEngine.Random.Range (0.3f, 1f), actPos.y + movementModifierBase / UnityEngine.Random.Range (1f, 3f), 0f);
		}
		else if (randomDirection == 14) {
			MyTransform.localPosition = new Vector3 (actPos.x - movementModifierBase * UnityEngine.Random.Range (0.3f, 1f), actPos.y + movementModifierBase * UnityEngine.Random.Range (0.3f, 1f), 0f);
		}
		else if (randomDirection == 15) {
			MyTransform.localPosition = new Vector3 (actPos.x - movementModifierBase / UnityEngine.Random.Range (1f, 3f), actPos.y + movementModifierBase * UnityEngine.Random.Range (0.3f, 1f), 0f);
		}
	}

	/// <summary>
	/// Sets the shared type and fight flag, marks this instance as owing the emergency reset and
	/// shows the boss bar; bossFightTitleDone stays false until BarIn.
	/// </summary>
	public void BossFightStart(int bossToInit) {

		Debug.Log (" BossFightStart - bossToInit: " + bossToInit);
		targetsHidden = false;

		bossFightOngoing = true;
		bossTypeRandom = bossToInit;
		safeReset = false;

		bossHPObject.MoveInside ();
		isFightDone = false;
	}

	/// <summary>
	/// Used at start, on a win and by the emergency reset; each call compounds HitsToBeatBoss by
	/// 7.5% with truncation, so 24 becomes 25.
	/// </summary>
	public void ResetScale() {

		Debug.Log ("- TargetBoss - ResetScale");
		
		hitsDoneToBoss = 0;

		bossFightOngoing = false;
		NewPos ();

		StartCoroutine(SwooshBackOn());

		HitsToBeatBoss = (int)(1.075f * HitsToBeatBoss);
	}

	/// <summary>
	/// Respawn during a fight: unlike ResetScale it keeps the hit count, the fight flag and
	/// HitsToBeatBoss.
	/// </summary>
	void ResetScaleOngoing() {
		
		Debug.Log ("- TargetBoss - ResetScaleOngoing");
		NewPos ();
	}

	/// <summary>
	/// Spawn areas are screen rectangles chosen by name and turned into world points at the near
	/// clip plane: 01 near the centre, the 02 and 04 groups almost anywhere, 03 in a left band and
	/// 03 02 in the mirrored right band.
	/// </summary>
	void NewPos() {

		if (gameObject.name == "Target Boss 01") {
			targetPosVect = mainCamera.ScreenToWorldPoint(new Vector3(UnityEngine.Random.Range(Screen.width / 3.5f, Screen.width - Screen.width / 3.5f),
									  UnityEngine.Random.Range(Screen.height / 3.5f, Screen.height - Screen.height / 3.5f), mainCamera.nearClipPlane));
		}
		else if ((gameObject.name == "Target Boss 02") ||
			(gameObject.name == "Target Boss 02 02") ||
			(gameObject.name == "Target Boss 02 03") ||
			(gameObject.name == "Target Boss 02 04") ||
			(gameObject.name == "Target Boss 02 05") ||
			(gameObject.name == "Target Boss 02 06") ||
			(gameObject.name == "Target Boss 02 07")) {
			
			targetPosVect = mainCamera.ScreenToWorldPoint(new Vector3(UnityEngine.Random.Range(Screen.width / 8f, Screen.width - Screen.width / 8f),
						  							  UnityEngine.Random.Range(Screen.height / 7f, Screen.height - Screen.height / 7f), mainCamera.nearClipPlane));

		}
		else if (gameObject.name == "Target Boss 03") {
			targetPosVect = mainCamera.ScreenToWorldPoint(new Vector3(UnityEngine.Random.Range(Screen.width / 6f, Screen.width / 3f),  
									                   UnityEngine.Random.Range(Screen.height / 8f, Screen.height / 2f + Screen.height / 8f), mainCamera.nearClipPlane));
		}
		else if (gameObject.name == "Target Boss 03 02") {
			targetPosVect = mainCamera.ScreenToWorldPoint(new Vector3(UnityEngine.Random.Range(Screen.width / 2f + Screen.width / 6f, Screen.width / 2f + Screen.width / 3f),  
				UnityEngine.Random.Range(Screen.height / 8f, Screen.height / 2f + Screen.height / 8f), mainCamera.nearClipPlane));
		}
		else if ((gameObject.name == "Target Boss 04") ||
			(gameObject.name == "Target Boss 04 02") ||
			(gameObject.name == "Target Boss 04 03") ||
			(gameObject.name == "Target Boss 04 04") ||
			(gameObject.name == "Target Boss 04 05")) {
			
			targetPosVect = mainCamera.ScreenToWorldPoint(new Vector3(UnityEngine.Random.Range(Screen.width / 8f, Screen.width - Screen.width / 8f),
							       				 UnityEngine.Random.Range(Screen.height / 7f, Screen.height - Screen.height / 7f), mainCamera.nearClipPlane));

		}

		// Only BossType 1 and 3 pick a new heading; other types keep their last randomDirection,
		// which starts at 0.
		if (BossType == 1 || (BossType == 3)) {
			DirectionRandomizer ();
		}
			
		// Scale 0 together with scaleCounter 1 restarts the growth timer from nothing.
		MyTransform.localScale = new Vector3(0f, 0f, 0f);
		MyTransform.localPosition = new Vector3(targetPosVect.x, targetPosVect.y, 0);
		scaleCounter = 1;
	}


	/// <summary>
	/// Plays every hit sound once in random order before any repeats: when all have been used the
	/// flags clear, then it keeps drawing until an unused index comes up.
	/// </summary>
	void RandomHitSound() {

		if (bossHitSoundsUsed == bossHitSounds.Length) {
			bossHitSoundsUsed = 0;

			for (int i = 0; i < bossHitSounds.Length; i++) {
				bossHitSoundsPlayed[i] = false;
			}
		}

		bossHitSoundStillNeedsToBePicked = true;

		while (bossHitSoundStillNeedsToBePicked) {

			randomSoundHit = UnityEngine.Random.Range (0, bossHitSounds.Length);

			if ((bossHitSoundsPlayed [randomSoundHit] == false)) {

				bossHitSoundsUsed += 1;

				bossHitSounds [randomSoundHit].PlaySound ();
				bossHitSoundsPlayed [randomSoundHit] = true;
				bossHitSoundStillNeedsToBePicked = false;
			}
		}
	}

	/// <summary>
	/// Plays a random miss clip on this object's AudioSource unless SoundMuted is set; a missing
	/// key reads as 0, so sound plays by default.
	/// </summary>
	void RandomMissedSound() {

		randomSoundMissed = UnityEngine.Random.Range (0, SoundsTargetMissed.Length);

		if (PlayerPrefs.GetInt ("SoundMuted") == 0) {
			GetComponent <AudioSource> ().clip = SoundsTargetMissed [randomSoundMissed];
			GetComponent <AudioSource> ().Play ();
		}
	}

	/// <summary>
	/// Static, so a pause or resume on any instance applies to all of them.
	/// </summary>
	protected static bool paused;

	public void OnPauseGame() {
		paused = true;
	}

	public void OnResumeGame() {
		paused = false;
	}

	/// <summary>
	/// WaitForSeconds runs on scaled time, so a zero time scale holds the swoosh back.
	/// </summary>
	IEnumerator SwooshBackOn() {
		yield return new WaitForSeconds(1f);
		Debug.Log ("- Boss: SwooshBackOn");
		swooshObject.TurnOn ();
	}

	/// <summary>
	/// Sets the shared title flag that Update's gate needs; BossFightStart never sets it.
	/// </summary>
	public void BarIn() {
		Debug.Log ("- Boss: BarIn");
		bossFightTitleDone = true;
	}
}
