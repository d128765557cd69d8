/*
 * Runs the player's health bar: it scales a bottom-of-screen bar and caption to the screen in
 * Awake and Start, localizes the caption from the system language, and redraws everything in
 * OnGUI. Other code calls the PlayerHitBy* methods to subtract damage, HealthPackPickedUp to heal,
 * and GameOver to end play. Each hit recomputes healthBarCurrentWidth, which OnGUI reads, and
 * starts the red hit flash plus the low-health heartbeat check. Start must run before any hit or
 * pickup, because it sets the starting health, the difficulty multiplier and the base width.
 */
using UnityEngine;

public class HealthBar : MonoBehaviour {
    public AudioClip HeartbeatSound;
    public GUIStyle HealthTextStyle;
    public Texture HealthTextureGreen;
    public Texture HealthTextureOrange;
    public Texture HealthTextureRed;
    public Texture HealthTextureBack;
	
    /// <summary>
    /// Full health; the bar width, the colour bands, the heartbeat thresholds and the health pack
    /// amount are all fractions of this value.
    /// </summary>
    public float HealthBarMax;
	public float DamageFromHit;

    /// <summary>
    /// OnGUI indexes entries 0 to 3 during a hit flash, so this array needs at least four textures.
    /// </summary>
    public Texture[] gotHitTextures;

    public Font LocalizationFontGeneral;
    public Font LocalizationFontTurkish;

    private string healthString = "Health";

    private Vector3 healthBarPosVect;
    private Camera mainCamera;

    /// <summary>
    /// Set in Awake to half of HealthBarMax, so a pickup restores 50 when the maximum is 100.
    /// </summary>
    private float healthPackHP; 
    private float healthBarCurrent;
    private float healthBarBackPosition;
    private float healthBarBackWidth;
    private float healthBarBackHeight;
    private float healthBarBasePosition;
    private float healthBarBaseWidth;
	private float healthBarCurrentWidth;
	private float healthTextPosition;

    private bool heartbeatSoundPlayed;
    private bool gotHit;
    private bool gotHitScaledUp;
    /// <summary>
    /// Counts OnGUI calls since the last hit. Unity may call OnGUI more than once per rendered
    /// frame, so this count is not a count of frames.
    /// </summary>
    private int gotHitFrame;
    private bool gameOver;

    /// <summary>
    /// Equals the stored difficulty plus one, so difficulty 0 gives normal damage and difficulty 2
    /// triples it.
    /// </summary>
    private int gotHitDifficultyMultiplier;
    private StoreScript store;
    private HealthBarBoss bossHPObject;

    /// <summary>
    /// Reverses the order of the string's UTF-16 chars. Only the Arabic caption uses it.
    /// </summary>
    private static string ReverseString(string s)
    {
        char[] charArray = s.ToCharArray();
        System.Array.Reverse(charArray);
        return new string(charArray);
    }

    void Awake() 	{
        // Computed here because HealthPackPickedUp uses it and Awake runs before any pickup.
        healthPackHP = HealthBarMax / 2.0f;
		// The font size follows screen width, e.g. an 800 px wide screen gives 32. Most localized
		// cases below then scale it by 0.95, so 32 becomes (int)30.4 = 30.
		HealthTextStyle.fontSize = (int)(Screen.width * 0.04f);
        int defaultFontsize = HealthTextStyle.fontSize;
        // Languages with an empty case, or no case at all, keep the default caption and style.
        switch (Application.systemLanguage.ToString())
        {
            case "Afrikaans":
                break;
            case "Arabic":
                healthString = ReverseString("نسبة الصحة");
                HealthTextStyle.font = LocalizationFontGeneral;
                HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;

                HealthTextStyle.fontSize = (int)(defaultFontsize * 0.95f);
                break;
            case "Catalan":
                break;
            case "Chinese":
            case "ChineseSimplified":
                healthString = "生命值";
                HealthTextStyle.font = LocalizationFontGeneral;
                HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;

                HealthTextStyle.fontSize = (int)(defaultFontsize * 1f);
                break;
            case "ChineseTraditional":
                healthString = "生命值";
                HealthTextStyle.font = LocalizationFontGeneral;
                HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;

                HealthTextStyle.fontSize = (int)(defaultFontsize * 1f);
                break;
            case "Czech":
            case "Slovak":
                healthString = "Zdraví";
                HealthTextStyle.font = LocalizationFontTurkish;
                HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;

                HealthTextStyle.fontSize = (int)(defaultFontsize * 0.95f);
                break;
            case "Danish":
                break;
            case "Dutch":
                healthString = "Gezondheid";
                break;
            case "Estonian":
                break;
            case "Finnish":
                break;
            case "French":
				healthString = "Santé";
                break;
            case "German":
				healthString = "Gesundheit";
                break;
            case "Greek":
				healthString = "Υγεία";
                HealthTextStyle.font = LocalizationFontGeneral;
                HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;

                HealthTextStyle.fontSize = (int)(defaultFontsize * 0.95f);
                break;
            case "Hebrew":
                break;
            case "Indonesian":
				healthString = "Kesehatan";
                break;
            case "Italian":
				healthString = "Salute";
                break;
            case "Japanese":
				healthString = "ヘルス";
                HealthTextStyle.font = LocalizationFontGeneral;
                HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;

                HealthTextStyle.fontSize = (int)(defaultFontsize * 0.95f);
                break;
            case "Korean":
				healthString = "에너지";
                HealthTextStyle.font = LocalizationFontGeneral;
                HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;

                HealthTextStyle.fontSize = (int)(defaultFontsize * 0.95f);
                break;
            case "Latvian":
                break;
            case "Lithuanian":
                break;
            case "Norwegian":
                break;
            case "Polish":
                healthString = "Zdrowie";
                HealthTextStyle.font = LocalizationFontGeneral;
                HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;

                HealthTextStyle.fontSize = (int)(defaultFontsize * 0.95f);
                break;
            case "Portuguese":
				healthString = "Vida";
                break;
            case "Romanian":
				healthString = "Viață";
                HealthTextStyle.font = LocalizationFontTurkish;
                HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;

                HealthTextStyle.fontSize = (int)(defaultFontsize * 0.95f);
                break;
            case "Russian":
            case "Belarusian":
            case "Ukrainian":
                healthString = "Здоровье";
                HealthTextStyle.font = LocalizationFontGeneral;
                HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;
                HealthTextStyle.fontSize = (int)(defaultFontsize * 0.95f);
                break;
            case "SerboCroatian":
                break;
            case "Slovenian":
                break;
            case "Spanish":
				healthString = "Salud";
                break;
            case "Swedish":
				healthString = "Hälsa";
                HealthTextStyle.font = LocalizationFontTurkish;
                HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;

                HealthTextStyle.fontSize = (int)(defaultFontsize * 0.95f);
                break;
            case "Thai":
				healthString = "พลัง";
                HealthTextStyle.font = LocalizationFontTurkish;
                HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;

                HealthTextStyle.fontSize = (int)(defaultFontsize * 0.95f);
                break;
            case "Turkish":
                healthString = "Sağlık";
                HealthTextStyle.font = LocalizationFontTurkish;
                HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;

                HealthTextStyle.fontSize = (int)(defaultFontsize * 0.95f);
                break;
            case "Vietnamese":
				healthString = "Sức khỏe";
                HealthTextStyle.font = LocalizationFontGeneral;
                HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;

                HealthTextStyle.fontSize = (int)(defaultFontsize * 0.95f);
                break;
            case "Hungarian":
				healthString = "Életerő";
                HealthTextStyle.font = LocalizationFontTurkish;
                HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;

                HealthTextStyle.fontSize = (int)(defaultFontsize * 0.95f);
                break;
        }
    }
	
	void Start() 	{
        // Both lookups must find an object. store is read on the next line, and bossHPObject is
        // used by GameOver.
        store = FindObjectOfType(typeof(StoreScript)) as StoreScript;
        bossHPObject = FindObjectOfType(typeof(HealthBarBoss)) as HealthBarBoss;

        gotHitDifficultyMultiplier = store.GetIntVariable((int)StoreScript.ELVariables.gameDifficulty) + 1;

        // Play starts at full health.
        healthBarCurrent = HealthBarMax;
		
		mainCamera = Camera.main;
		// Converts the screen point at half width, 22 px up, at the near clip plane into a world
		// position, and keeps only x and y for this transform.
		healthBarPosVect = mainCamera.ScreenToWorldPoint (new Vector3 (Screen.width / 2, 22, mainCamera.nearClipPlane));
		transform.localPosition = new Vector3 (healthBarPosVect.x, healthBarPosVect.y, 0.0f);
		
		healthBarBackPosition = Screen.width * 0.0f;
		healthBarBackWidth = Screen.width * 1f;
		healthBarBackHeight = Screen.height * 0.04f;
		
		// Centers the coloured bar inside the full-width background. Its width keeps the green
		// texture's width ratio to the background texture, e.g. textures 480 and 512 wide on a
		// 1000 px screen give a width of 937.5 and a left edge of 31.25.
		healthBarBasePosition = (Screen.width - (((1f/HealthTextureBack.width) * HealthTextureGreen.width) * Screen.width))/2f;
		healthBarBaseWidth = ((1f/HealthTextureBack.width) * HealthTextureGreen.width) * Screen.width;
		healthBarCurrentWidth = healthBarBaseWidth;

        gameOver = false;

        HealthTextStyle.normal.textColor = Color.white;
        // A 320 px wide screen, or a width-to-height ratio of at least 0.74, puts the caption at
        // 96.5% of screen height. Other screens use 97%.
        if(Screen.width == 320)
        {
            healthTextPosition = Screen.height * 0.965f;
        }
        else if((float)Screen.width / Screen.height >= 0.74f)
        {
            healthTextPosition = Screen.height * 0.965f;
        }
        else
        {
            healthTextPosition = Screen.height * 0.97f;
        }
	}
	
	void OnGUI() 	{

		GUI.depth = 4;
		// The background spans the whole width in a strip 4% of screen height tall at the bottom.
		// The coloured bar below is drawn over it with the same height.
		GUI.DrawTexture(new Rect(healthBarBackPosition, Screen.height - healthBarBackHeight, healthBarBackWidth, healthBarBackHeight), HealthTextureBack);
		
		// The colour depends on the fraction of max health: 70% or more is green, 30% up to 70% is
		// orange, and below 30% is red. The width was set earlier by the hit or pickup methods.
		if (healthBarCurrent >= HealthBarMax * 0.7f) 		{
			GUI.DrawTexture(new Rect(healthBarBackPosition + healthBarBasePosition, Screen.height - healthBarBackHeight, healthBarCurrentWidth, healthBarBackHeight), HealthTextureGreen);
		}
		else if(healthBarCurrent < HealthBarMax * 0.7f && healthBarCurrent >= HealthBarMax * 0.3f)
		{
			GUI.DrawTexture(new Rect(healthBarBackPosition + healthBarBasePosition, Screen.height - healthBarBackHeight, healthBarCurrentWidth, healthBarBackHeight), HealthTextureOrange);
		}
		else 		{
			GUI.DrawTexture(new Rect(healthBarBackPosition + healthBarBasePosition, Screen.height - healthBarBackHeight, healthBarCurrentWidth, healthBarBackHeight), HealthTextureRed);
		}		

	    // Calls 0 to 3 draw gotHitTextures[0] to [3] over the full screen. On call 4 the flag is
	    // set, neither draw branch matches, and the flash ends.
	    if (gotHit)
	    {
	        if (gotHitFrame == 4)
	        {
	            gotHitScaledUp = true;
	        }

	        if (gotHitFrame < 4 && !gotHitScaledUp)
	        {
	            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), gotHitTextures[gotHitFrame]);
	        }
	        else if (gotHitFrame < 4)
	        {
	            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), gotHitTextures[3 - gotHitFrame]);
	        }
	        else
	        {
	            gotHit = false;
	        }
	        gotHitFrame++;
	    }

        // The button draws the caption in the localized style. Its click result is not used.
        GUI.Button(new Rect(Screen.width * 0.02f, healthTextPosition, Screen.width * 0.2f, Screen.width * 0.05f), healthString, HealthTextStyle);
	}

    /// <summary>
    /// The heartbeat has hysteresis. It plays once when health falls below 33% and above 0, and
    /// plays again only after health has risen above 53%. This runs only from GotHitInit, so a heal
    /// alone does not re-arm it. With a max of 100: a hit to 30 plays the sound, a pack brings
    /// health to 80, and the next hit to 70 re-arms it.
    /// </summary>
    void HeartBeat()
    {
        if(!heartbeatSoundPlayed && healthBarCurrent > 0 && healthBarCurrent < HealthBarMax * 0.33f)
        {
            heartbeatSoundPlayed = true;
            PlaySound();
        }

        if(heartbeatSoundPlayed && healthBarCurrent > HealthBarMax * 0.53f)
        {
            heartbeatSoundPlayed = false;
        }
    }

    public bool PlayerHitByZombie()
    {
        // Damage is DamageFromHit times the difficulty multiplier. Boss hits multiply it again by
        // 2, 3 or 4, e.g. 10 damage at difficulty 2 gives 30 here and 120 for a heavy boss hit.
        healthBarCurrent -= DamageFromHit * gotHitDifficultyMultiplier;
        // Clamping at zero keeps the bar width from going negative.
        if(healthBarCurrent < 0)
        {
            healthBarCurrent = 0;
        }

        // The width is proportional to health, e.g. 40 of 100 gives 40% of the base width.
        healthBarCurrentWidth = healthBarBaseWidth * healthBarCurrent / (HealthBarMax);
        Debug.Log("- PlayerHitByZombie - healthBarCurrent: " + healthBarCurrent);

        // A true result tells the caller the player died. A hit that kills sets gameOver and skips
        // the flash and heartbeat.
        if(healthBarCurrent <= 0)
        {
            gameOver = true;
            return true;
        }
        else
        {
            // Only non-lethal hits start the flash and the heartbeat check. The boss variants
            // below follow the same steps with larger damage.
            GotHitInit();
            return false;
        }
    }

    public bool PlayerHitByBossLight()
    {
        healthBarCurrent -= DamageFromHit * 2 * gotHitDifficultyMultiplier;
        if (healthBarCurrent < 0)
        {
            healthBarCurrent = 0;
        }

        healthBarCurrentWidth = healthBarBaseWidth * healthBarCurrent / (HealthBarMax);
        Debug.Log("- PlayerHitByBossLight - healthBarCurrent: " + healthBarCurrent);

        if (healthBarCurrent <= 0)
        {
            gameOver = true;
            return true;
        }
        else
        {
            GotHitInit();
            return false;
        }
    }

    public bool PlayerHitByBossMedium()
    {
        healthBarCurrent -= DamageFromHit * 3 * gotHitDifficultyMultiplier;
        if (healthBarCurrent < 0)
        {
            healthBarCurrent = 0;
        }

        healthBarCurrentWidth = healthBarBaseWidth * healthBarCurrent / (HealthBarMax);
        Debug.Log("- PlayerHitByBossMedium - healthBarCurrent: " + healthBarCurrent);

        if (healthBarCurrent <= 0)
        {
            gameOver = true;
            return true;
        }
        else
        {
            GotHitInit();
            return false;
        }
    }

    public bool PlayerHitByBossHeavy()
    {
        healthBarCurrent -= DamageFromHit * 4 * gotHitDifficultyMultiplier;
        if (healthBarCurrent < 0)
        {
            healthBarCurrent = 0;
        }

        healthBarCurrentWidth = healthBarBaseWidth * healthBarCurrent / (HealthBarMax);
        Debug.Log("- PlayerHitByBossHeavy - healthBarCurrent: " + healthBarCurrent);

        if (healthBarCurrent <= 0)
        {
            gameOver = true;
            return true;
        }
        else
        {
            GotHitInit();
            return false;
        }
    }

    public void HealthPackPickedUp()
    {
        // Pickups are ignored once gameOver is set by a lethal hit or by GameOver. The hit methods
        // do not check this flag.
        if(!gameOver)
        {
            healthBarCurrent += healthPackHP;
            if(healthBarCurrent > HealthBarMax)
            {
                // Health is capped at the maximum, so a pack at 80 of 100 only reaches 100.
                healthBarCurrent = HealthBarMax;
            }

            healthBarCurrentWidth = healthBarBaseWidth * healthBarCurrent / (HealthBarMax);
            Debug.Log("- HealthPackPickedUp - healthBarCurrent: " + healthBarCurrent);
        }
    }

    public void GameOver()
    {
        gameOver = true;
        // Only the drawn width is zeroed. healthBarCurrent keeps its value, so OnGUI still picks
        // the colour from the old health.
        healthBarCurrentWidth = 0;
        Debug.Log("- HealthBar Game Over");
        bossHPObject.SetGameOver();
    }

    void GotHitInit()
    {
        // Resetting the frame and the scale flag restarts the flash from texture 0, even if a
        // flash is already running.
        gotHitFrame = 0;
        gotHitScaledUp = false;
        gotHit = true;

        HeartBeat();
    }

    void PlaySound ()
    {
        // Sound plays when the stored SoundMuted value is 0. PlayerPrefs.GetInt returns 0 when the
        // key is missing, so sound is on by default. The GameObject needs an AudioSource
        // component.
        if(PlayerPrefs.GetInt("SoundMuted") == 0)
        {
            GetComponent<AudioSource>().clip = HeartbeatSound;
            GetComponent<AudioSource>().Play ();
        }
    }
}
