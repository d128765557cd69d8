/*
 * Draws a boss health bar and a large boss title with Unity's immediate-mode GUI, sliding them in
 * from the right edge and out past the left edge. Start picks a label, font and font sizes from
 * the system language, finds the scene objects it later calls, and precomputes pixel layout from
 * the screen size. MoveInside starts the slide-in, and Update then steps a frame-counted sequence:
 * bar in, title sound, title hold, title slide-out, then TargetBoss.BarIn. ChangeSize shrinks the
 * bar as the boss is damaged, and MoveOutside slides it away, finally calling
 * Progress.BossFightOff and Swoosh.TurnOn. Pausing freezes Update's animation, but OnGUI keeps
 * drawing until SetGameOver.
 */
using UnityEngine;

public class HealthBarBoss : MonoBehaviour
{
    /// <summary>
    /// Start overwrites fontSize, and for some languages font and fontStyle, on this style and
    /// BossTextStyle.
    /// </summary>
    public GUIStyle HealthTextStyle;
    public GUIStyle BossTextStyle;
    public Texture HealthTextureGreen;
    public Texture HealthTextureOrange;
    public Texture HealthTextureRed;
    public Texture HealthTextureBack;
    /// <summary>
    /// Health value of a full bar; the widths divide by it, so it must be nonzero.
    /// </summary>
    public float HealthBarMax;
    public float DamageFromHit;

    public Font LocalizationFontGeneral;
    public Font LocalizationFontTurkish;

    private SoundIntro bossTitleSound;
    public AudioClip[] bossDownSounds;

    /// <summary>
    /// World point at the horizontal screen centre, 22 pixels above the bottom; used only to place
    /// this transform.
    /// </summary>
    private Vector3 healthBarPosVect;

    private StoreScript store;
    private TargetBoss bossObject;
    private Camera mainCamera;
    private Progress progressObj;
    private Swoosh swooshObject;
    private bool paused;

    /// <summary>
    /// Shared by the small label beside the bar and the big title, so one localized word serves
    /// both.
    /// </summary>
    string bossString = "Boss";

    /// <summary>
    /// Health in the same units as HealthBarMax; it only picks the bar colour, while the drawn
    /// width is kept separately in healthBarCurrentWidth.
    /// </summary>
    float healthBarCurrent;
    float healthBarBackPosition;
    float healthBarBackWidth;
    float healthBarBackHeight;

    float healthBarBasePosition;
    float healthBarBaseWidth;
    float healthBarCurrentWidth;

    float healthTextPosition;

    /// <summary>
    /// Both off-screen X positions are one screen width away: Screen.width on the right and
    /// -Screen.width on the left.
    /// </summary>
    float healthBarBackPositionOutside;
    float healthBarBackPositionOutsideLeft;

    /// <summary>
    /// X offset added to every rect OnGUI draws, so the back, the bar, the label and the title
    /// slide as one.
    /// </summary>
    float healthBarBackPositionCurrent;

    /// <summary>
    /// These flags and bossTextInCounter form the sequence state that Update advances and OnGUI
    /// reads; bossTextForgetIt hides the title once it has left the screen.
    /// </summary>
    bool healthBarMovingInside;
    bool healthBarMovingOutside;
    bool bossTextIn;
    bool bossTextMovingOutside;
    bool bossTextForgetIt;
    int bossTextInCounter;

    /// <summary>
    /// Lerp parameter stepped by 0.025 per frame; 1 means off-screen and 0 means fully on-screen.
    /// </summary>
    float healthBarInterpolatingT;

    float healthBarPositionYModifier;

    bool gameOver;

    /// <summary>
    /// Smallest health fraction ChangeSize has accepted; 50000 sits far above any fraction, so the
    /// first call of a fight always passes.
    /// </summary>
    float previousSize;

    /// <summary>
    /// Reverses the UTF-16 code units of the string; only the Arabic branch calls it.
    /// </summary>
    private static string ReverseString(string s)
    {
        char[] charArray = s.ToCharArray();
        System.Array.Reverse(charArray);
        return new string(charArray);
    }

    void Start()
    {
        // Sizes scale with screen width, e.g. 1080 pixels gives a 194-point title and a 43-point
        // label.
        BossTextStyle.fontSize = (int)(Screen.width * 0.18f);
        HealthTextStyle.fontSize = (int)(Screen.width * 0.04f);

        // Captured before the language branches so each branch scales from the width-based size,
        // not from an already scaled one.
        int initialHTFontSize = HealthTextStyle.fontSize;
        int initialBTFontSize = BossTextStyle.fontSize;
        // The SystemLanguage enum name is compared as a string; unmatched languages and the empty
        // branches keep "Boss" and the styles' assigned fonts.
        string language = Application.systemLanguage.ToString();

        if (language == "Afrikaans") {

        } else if (language == "Arabic") {
            bossString = ReverseString("القائد");

            HealthTextStyle.font = LocalizationFontGeneral;
            BossTextStyle.font = LocalizationFontGeneral;

            HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;
            BossTextStyle.fontStyle = FontStyle.BoldAndItalic;

            // 0.95 shrinks the font a little, e.g. 194 becomes (int)184.3 = 184; the casts
            // truncate.
            float m = 0.95f;
            HealthTextStyle.fontSize = (int)(initialHTFontSize * m);
            BossTextStyle.fontSize = (int)(initialBTFontSize * m);
        } else if (language == "Catalan") {

        } else if (language == "Chinese" || language == "ChineseSimplified") {
            bossString = "头领";

            HealthTextStyle.font = LocalizationFontGeneral;
            BossTextStyle.font = LocalizationFontGeneral;

            HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;
            BossTextStyle.fontStyle = FontStyle.BoldAndItalic;

            float m = 1f;
            HealthTextStyle.fontSize = (int)(initialHTFontSize * m);
            BossTextStyle.fontSize = (int)(initialBTFontSize * m);
        } else if (language == "ChineseTraditional") {
            bossString = "頭領";

            HealthTextStyle.font = LocalizationFontGeneral;
            BossTextStyle.font = LocalizationFontGeneral;

            HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;
            BossTextStyle.fontStyle = FontStyle.BoldAndItalic;

            float m = 1f;
            HealthTextStyle.fontSize = (int)(initialHTFontSize * m);
            BossTextStyle.fontSize = (int)(initialBTFontSize * m);
        } else if (language == "Czech" || language == "Slovak") {
            bossString = "Boss";

            HealthTextStyle.font = LocalizationFontTurkish;
            BossTextStyle.font = LocalizationFontTurkish;

            HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;
            BossTextStyle.fontStyle = FontStyle.BoldAndItalic;

            float m = 0.95f;
            HealthTextStyle.fontSize = (int)(initialHTFontSize * m);
            BossTextStyle.fontSize = (int)(initialBTFontSize * m);
        } else if (language == "Danish") {

        } else if (language == "Dutch") {
            bossString = "Baas";
        } else if (language == "Estonian") {

        } else if (language == "Finnish") {

        } else if (language == "French") {
            bossString = "Chef";
        } else if (language == "German") {
            bossString = "Boss";
        } else if (language == "Greek") {
            bossString = "Αρχηγός";

            HealthTextStyle.font = LocalizationFontGeneral;
            BossTextStyle.font = LocalizationFontGeneral;

            HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;
            BossTextStyle.fontStyle = FontStyle.BoldAndItalic;

            float m = 0.95f;
            HealthTextStyle.fontSize = (int)(initialHTFontSize * m);
            BossTextStyle.fontSize = (int)(initialBTFontSize * m);
        } else if (language == "Hebrew") {

        } else if (language == "Indonesian") {
            bossString = "Bos";
        } else if (language == "Italian") {
            bossString = "Boss";
        } else if (language == "Japanese") {
            bossString = "ボス";

            HealthTextStyle.font = LocalizationFontGeneral;
            BossTextStyle.font = LocalizationFontGeneral;

            HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;
            BossTextStyle.fontStyle = FontStyle.BoldAndItalic;

            float m = 0.95f;
            HealthTextStyle.fontSize = (int)(initialHTFontSize * m);
            BossTextStyle.fontSize = (int)(initialBTFontSize * m);
        } else if (language == "Korean") {
            bossString = "우두머리";

            HealthTextStyle.font = LocalizationFontGeneral;
            BossTextStyle.font = LocalizationFontGeneral;

            HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;
            BossTextStyle.fontStyle = FontStyle.BoldAndItalic;

            float m = 0.95f;
            HealthTextStyle.fontSize = (int)(initialHTFontSize * m);
            BossTextStyle.fontSize = (int)(initialBTFontSize * m);
        } else if (language == "Latvian") {

        } else if (language == "Lithuanian") {

        } else if (language == "Norwegian") {

        } else if (language == "Polish") {
            bossString = "Szef";

            HealthTextStyle.font = LocalizationFontGeneral;
            BossTextStyle.font = LocalizationFontGeneral;

            HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;
            BossTextStyle.fontStyle = FontStyle.BoldAndItalic;

            float m = 0.95f;
            HealthTextStyle.fontSize = (int)(initialHTFontSize * m);
            BossTextStyle.fontSize = (int)(initialBTFontSize * m);
        } else if (language == "Portuguese") {
            bossString = "Chefe";
        } else if (language == "Romanian") {
            bossString = "Lider";

            HealthTextStyle.font = LocalizationFontTurkish;
            BossTextStyle.font = LocalizationFontTurkish;

            HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;
            BossTextStyle.fontStyle = FontStyle.BoldAndItalic;

            float m = 0.95f;
            HealthTextStyle.fontSize = (int)(initialHTFontSize * m);
            BossTextStyle.fontSize = (int)(initialBTFontSize * m);
        } else if (language == "Russian" || language == "Belarusian" || language == "Ukrainian") {
            bossString = "Босс";

            HealthTextStyle.font = LocalizationFontGeneral;
            BossTextStyle.font = LocalizationFontGeneral;

            HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;
            BossTextStyle.fontStyle = FontStyle.BoldAndItalic;

            float m = 0.95f;
            HealthTextStyle.fontSize = (int)(initialHTFontSize * m);
            BossTextStyle.fontSize = (int)(initialBTFontSize * m);
        } else if (language == "SerboCroatian") {

        } else if (language == "Slovenian") {

        } else if (language == "Spanish") {
            bossString = "Jefe";
        } else if (language == "Swedish") {
            bossString = "Boss";

            HealthTextStyle.font = LocalizationFontTurkish;
            BossTextStyle.font = LocalizationFontTurkish;

            HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;
            BossTextStyle.fontStyle = FontStyle.BoldAndItalic;

            float m = 0.95f;
            HealthTextStyle.fontSize = (int)(initialHTFontSize * m);
            BossTextStyle.fontSize = (int)(initialBTFontSize * m);
        } else if (language == "Thai") {
            bossString = "บอส";

            HealthTextStyle.font = LocalizationFontTurkish;
            BossTextStyle.font = LocalizationFontTurkish;

            HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;
            BossTextStyle.fontStyle = FontStyle.BoldAndItalic;

            float m = 0.95f;
            HealthTextStyle.fontSize = (int)(initialHTFontSize * m);
            BossTextStyle.fontSize = (int)(initialBTFontSize * m);
        } else if (language == "Turkish") {
            bossString = "Boss";

            HealthTextStyle.font = LocalizationFontTurkish;
            BossTextStyle.font = LocalizationFontTurkish;

            HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;
            BossTextStyle.fontStyle = FontStyle.BoldAndItalic;

            float m = 0.95f;
            HealthTextStyle.fontSize = (int)(initialHTFontSize * m);
            BossTextStyle.fontSize = (int)(initialBTFontSize * m);
        } else if (language == "Vietnamese") {
            bossString = "Trùm";

            HealthTextStyle.font = LocalizationFontGeneral;
            BossTextStyle.font = LocalizationFontGeneral;

            HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;
            BossTextStyle.fontStyle = FontStyle.BoldAndItalic;

            float m = 0.95f;
            HealthTextStyle.fontSize = (int)(initialHTFontSize * m);
            BossTextStyle.fontSize = (int)(initialBTFontSize * m);
        } else if (language == "Hungarian") {
            bossString = "Mutáns";

            HealthTextStyle.font = LocalizationFontTurkish;
            BossTextStyle.font = LocalizationFontTurkish;

            HealthTextStyle.fontStyle = FontStyle.BoldAndItalic;
            BossTextStyle.fontStyle = FontStyle.BoldAndItalic;

            float m = 0.95f;
            HealthTextStyle.fontSize = (int)(initialHTFontSize * m);
            BossTextStyle.fontSize = (int)(initialBTFontSize * m);
        }

        // FindObjectOfType returns one active object of the type or null; the later calls on these
        // fields have no null check.
        store = FindObjectOfType(typeof(StoreScript)) as StoreScript;
        bossObject = FindObjectOfType(typeof(TargetBoss)) as TargetBoss;
        bossTitleSound = FindObjectOfType(typeof(SoundIntro)) as SoundIntro;
        progressObj = FindObjectOfType(typeof(Progress)) as Progress;
        swooshObject = FindObjectOfType(typeof(Swoosh)) as Swoosh;

        // Starts at full health, so the green texture is chosen until ChangeSize lowers it.
        healthBarCurrent = HealthBarMax;
        mainCamera = Camera.main;
        // Screen X is integer division, e.g. 1081 / 2 = 540.
        healthBarPosVect = mainCamera.ScreenToWorldPoint(new Vector3(Screen.width / 2, 22f, mainCamera.nearClipPlane));

        transform.localPosition = new Vector3(healthBarPosVect.x, healthBarPosVect.y, 0f);

        //the position of the health bar back
        healthBarBackPosition = Screen.width * 0f;
        //the position of the health bar back right outside of the screen
        healthBarBackPositionOutside = Screen.width * 1f;
        //the position of the health bar back left outside of the screen
        healthBarBackPositionOutsideLeft = Screen.width - Screen.width * 2f;
        //the width of the health bar back - it covers the whole screen width
        healthBarBackWidth = Screen.width;
        //the height of the health bar back - the scale is set in percentages, 0.04 means it covers 4% of the screen height
        healthBarBackHeight = Screen.height * 0.04f;

        //calculate at start the offset that centers the health bar within the health bar back on the X axis
        healthBarBasePosition = (Screen.width - (1f / HealthTextureBack.width) * HealthTextureGreen.width * Screen.width) / 2;
        //calculate at start the width of the health bar /green/
        healthBarBaseWidth = (1f / HealthTextureBack.width) * HealthTextureGreen.width * Screen.width;
        //set at start the current width to be maximum
        healthBarCurrentWidth = healthBarBaseWidth;

        //set at start the color of the health text to be white
        HealthTextStyle.normal.textColor = Color.white;

        //the position of the health text on the screen
        if (Screen.width == 320) {
            healthTextPosition = Screen.height * 0.075f;
            healthBarPositionYModifier = Screen.height * 0.03f;
        } else if ((float) Screen.width / Screen.height >= 0.74f) {
            healthTextPosition = Screen.height * 0.077f;
            healthBarPositionYModifier = Screen.height * 0.032f;
        } else {
            healthTextPosition = Screen.height * 0.07f;
            healthBarPositionYModifier = Screen.height * 0.02f;
        }

        // Starts parked off the right edge with t = 1, the same state MoveInside sets, so nothing
        // shows until the slide-in runs.
        healthBarBackPositionCurrent = healthBarBackPositionOutside;
        healthBarInterpolatingT = 1f;

        previousSize = 50000f;
    }

    void Update()
    {
        // Only the animation stops here; OnGUI still draws at the frozen positions.
        if (!paused)
        {
            if (healthBarMovingInside)
            {
                // 40 frames take t from 1 to 0; the speed depends on frame rate, not time, and
                // Lerp clamps t, so an overshoot past 0 lands exactly on screen.
                healthBarInterpolatingT -= 0.025f;
                healthBarBackPositionCurrent = Mathf.Lerp(healthBarBackPosition, healthBarBackPositionOutside, healthBarInterpolatingT);
                if (healthBarInterpolatingT <= 0)
                {
                    healthBarMovingInside = false;
                    // The title now starts its hold; the counter is still 0 from the last reset.
                    bossTextIn = true;
                    bossTitleSound.PlaySound();
                }
            }
            
            if (bossTextIn)
            {
                // The counter runs from 0 to 121, about two seconds at 60 frames per second; OnGUI
                // holds the title in place until 59 and slides it left from 60 to 120.
                if (bossTextInCounter > 120)
                {
                    bossTextIn = false;
                    bossTextMovingOutside = true;
                    // Marks the title as gone, so OnGUI stops drawing it once the reset counter
                    // drops below 60.
                    bossTextForgetIt = true;
                    bossTextInCounter = 0;
                } else
                {
                    bossTextInCounter++;
                }
            } else if (bossTextMovingOutside)
            {
                // The counter was reset to 0 just above, so this branch usually goes straight to
                // BarIn on the next frame.
                if (bossTextInCounter > 60)
                {
                    bossTextInCounter -= 10;
                } else
                {
                    bossTextMovingOutside = false;
                    bossObject.BarIn();
                }
            }

            if (healthBarMovingOutside)
            {
                // The reverse motion: t rises from 0 to 1 in 40 frames while the lerp target is
                // the left off-screen position.
                healthBarInterpolatingT += 0.025f;
                healthBarBackPositionCurrent = Mathf.Lerp(healthBarBackPosition, healthBarBackPositionOutsideLeft, healthBarInterpolatingT);
                if (healthBarInterpolatingT >= 1f)
                {
                    healthBarMovingOutside = false;
                    // Clearing bossTextForgetIt brings the title back; it is drawn at the
                    // off-screen position, so the next MoveInside slides it in again with the bar.
                    bossTextForgetIt = false;
                    bossTextIn = false;
                    progressObj.BossFightOff();
                    swooshObject.TurnOn();
                }
            }
        }
    }



    void OnGUI()
    {
        if (!gameOver)
        {
            // GUI.depth orders this script's OnGUI against others; lower values draw on top.
            GUI.depth = 4;

            //draw back
            GUI.DrawTexture(new Rect(healthBarBackPositionCurrent, healthBarPositionYModifier + healthBarBackHeight,
                                                healthBarBackWidth, healthBarBackHeight), HealthTextureBack);

            // The colour comes from the health fraction: at least 70% is green, 30% up to 70% is
            // orange, and below 30% is red, e.g. 45 of 100 draws orange.
            if (healthBarCurrent >= HealthBarMax * 0.70f)
            {
                //draw bar in the middle of back - it's full
                GUI.DrawTexture(new Rect(healthBarBackPositionCurrent + healthBarBasePosition,
                                                    healthBarPositionYModifier + healthBarBackHeight,
                                                    healthBarCurrentWidth, healthBarBackHeight), HealthTextureGreen);
            }
            else if (healthBarCurrent < HealthBarMax * 0.70f && healthBarCurrent >= HealthBarMax * 0.30f)
            {
                //draw bar in the middle of back - it's half empty
                GUI.DrawTexture(new Rect(healthBarBackPositionCurrent + healthBarBasePosition,
                                                    healthBarPositionYModifier + healthBarBackHeight,
                                                    healthBarCurrentWidth, healthBarBackHeight), HealthTextureOrange);
            }
            else
            {
                //draw bar in the middle of back - it's almost empty
                GUI.DrawTexture(new Rect(healthBarBackPositionCurrent + healthBarBasePosition,
                                                    healthBarPositionYModifier + healthBarBackHeight,
                                                    healthBarCurrentWidth, healthBarBackHeight), HealthTextureRed);
            }

            //draw health text
            GUI.Button(new Rect(healthBarBackPositionCurrent + Screen.width * 0.02f, healthTextPosition,Screen.width * 0.2f, Screen.width * 0.05f), bossString, HealthTextStyle);

            // Title X is offset by Screen.width times (c - 60) / 60, e.g. 0 at c = 60, half a
            // screen at c = 90 and a full screen at c = 120, so it slides off to the left.
            if (bossTextInCounter > 59)
            {
                //draw boss text
                GUI.Button(new Rect(healthBarBackPositionCurrent - Screen.width * (1f - ((60 - ((bossTextInCounter - 60)))) / 60f),
                    Screen.height * 0.2f, Screen.width, Screen.height * 0.5f), bossString, BossTextStyle);
            }
            else
            {
                // Below 60 the title sits centred on the bar: during the slide-in and the first 60
                // hold frames, or after the slide-out when nothing was marked forgotten.
                if (!bossTextForgetIt)
                {
                    //draw boss text
                    GUI.Button(new Rect(healthBarBackPositionCurrent,
                    Screen.height * 0.2f, Screen.width, Screen.height * 0.5f), bossString, BossTextStyle);
                }
            }
        }
    }

    /// <summary>
    /// Called when a boss appears; it resets health and width to full and parks the bar on the
    /// right before Update slides it in.
    /// </summary>
    public void MoveInside()
    {
        Debug.Log("- HealthBarBoss - MoveInside");

        healthBarMovingInside = true;

        healthBarCurrent = HealthBarMax;
        // Always equals healthBarBaseWidth here, because healthBarCurrent was just set to
        // HealthBarMax.
        healthBarCurrentWidth = (healthBarBaseWidth * healthBarCurrent) / HealthBarMax;
        healthBarBackPositionCurrent = healthBarBackPositionOutside;
        healthBarInterpolatingT = 1f;
    }

    /// <summary>
    /// Starts the slide-out from the on-screen position (t = 0); the swoosh stays off until Update
    /// finishes the slide and turns it back on.
    /// </summary>
    public void MoveOutside()
    {
        Debug.Log("- HealthBarBoss - MoveOutside");

        healthBarMovingOutside = true;
        healthBarInterpolatingT = 0f;

        RandomDownSound();

        swooshObject.TurnOff();

        // Resetting the sentinel lets the next fight's first ChangeSize be accepted.
        previousSize = 50000f;
    }

    /// <summary>
    /// size is the remaining fraction of health; only values strictly below the last accepted one
    /// apply, so the bar never grows within a fight, e.g. 0.6 then 0.7 keeps 0.6.
    /// </summary>
    public void ChangeSize(float size)
    {
        if (size < previousSize)
        {
            previousSize = size;

            // e.g. size 0.6 with HealthBarMax 100 gives 60, so the width becomes 0.6 of the full
            // bar width.
            healthBarCurrent = size * HealthBarMax;
            healthBarCurrentWidth = (healthBarBaseWidth * healthBarCurrent) / HealthBarMax;
        }
    }

    void RandomDownSound()
    {
        // The int overload of Random.Range excludes the upper bound, giving an index from 0 to
        // Length - 1; with sound on, the array needs at least one clip.
        int myRandomNumber = Random.Range(0, bossDownSounds.Length);

        // GetInt returns 0 when the key is missing, so the sound plays unless the key holds a
        // nonzero value.
        if (PlayerPrefs.GetInt("SoundMuted") == 0)
        {
            // Uses the AudioSource on this GameObject, replacing whatever clip it held.
            GetComponent<AudioSource>().clip = bossDownSounds[myRandomNumber];
            GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Only Update reads this flag.
    /// </summary>
    public void OnPauseGame()
    {
        paused = true;
    }

    public void OnResumeGame()
    {
        paused = false;
    }

    /// <summary>
    /// Stops every OnGUI draw; no shown method clears it.
    /// </summary>
    public void SetGameOver()
    {
        gameOver = true;
    }
}
