/*
 * Runs the in-game pause overlay and the end-of-round result screen, all drawn with Unity's
 * immediate-mode GUI. Awake finds the gameplay objects it must freeze and thaw, then builds every
 * label and font size from the screen width and the operating system language. Gameplay ends a
 * round by calling GameOver. That freezes the scene through pausePause, reads the score values to
 * share, and starts a title that slides in. Update then steps that slide and a hold counter frame
 * by frame, and OnGUI steps an interstitial counter before the result buttons become usable. Flags
 * shared between Update, OnGUI and GameOver decide which elements OnGUI draws: gameOver, victory,
 * pauseFlipFlop, gameOverResultDone, gameOverAdDone and loadingMenu.
 */
using UnityEngine;
using System;
using System.Net;

/// <summary>
/// Needs an AudioSource on the same GameObject for PlayClickSound, and a StoreScript in the scene
/// before Awake runs, because Awake reads the selected map and difficulty from it. pausePause,
/// pauseResume and GameOver call members on every object Awake finds, so each of those types must
/// be present in the scene.
/// </summary>
public class Pause : MonoBehaviour
{

	/// <summary>
	/// The font sizes of these text styles are overwritten in Awake from Screen.width, so sizes set
	/// in the inspector do not survive. Their fonts and bold style change only in the language
	/// branches that assign them.
	/// </summary>
	public GUIStyle PauseStringStyle = new GUIStyle();
	public GUIStyle GameOverButtonStyle = new GUIStyle();
	public GUIStyle AdvanceButtonStyle = new GUIStyle();
	public AudioClip StartButtonClick;
	/// <summary>
	/// Fractions of the screen width and height, multiplied in OnGUI. The pause and play buttons
	/// are squares 0.09 of the screen width on a side.
	/// </summary>
	public float PauseButtonPositionX;
	public float PauseButtonPositionY;
	public GUIStyle PauseButtonGUIStyle;
	public GUIStyle PlayButtonGUIStyle;
	public GUIStyle ScoreStyle;
	public GUIStyle HighScoreStyle;
	public GUIStyle AchievementButtonGUIStyle;
	public GUIStyle LeaderboardButtonGUIStyle;
	public GUIStyle soundUnmutedButtonGUIStyle;
	public GUIStyle soundMutedButtonGUIStyle;
	public GUIStyle musicUnmutedButtonGUIStyle;
	public GUIStyle musicMutedButtonGUIStyle;
	public GUIStyle FacebookButtonGUIStyle;
	public GUIStyle FacebookShareGUIStyle;
	/// <summary>
	/// Assigned to the six text styles by the Arabic, Chinese, Greek, Japanese, Korean, Polish,
	/// Russian and Vietnamese branches of Awake.
	/// </summary>
	public Font LocalizationFontGeneral;
	/// <summary>
	/// Despite its name, also assigned by the Czech, Slovak, Romanian, Swedish, Thai and Hungarian
	/// branches, as well as Turkish.
	/// </summary>
	public Font LocalizationFontTurkish;

	/// <summary>
	/// Ten city names indexed by the selected map number, from 0 to 9. Index 9 is the last city, so
	/// every mapNumber + 1 lookup is guarded by mapNumber &lt; 9. A stored map number outside 0 to
	/// 9 would make the lookups in Awake throw.
	/// </summary>
	private string[] mapNameStrings;

	/// <summary>
	/// All instances in the scene, collected so that GameOver can reset the scale of every boss,
	/// target and trap on a win, not just the single references used for pausing.
	/// </summary>
	private TargetBoss[] bossObjects;
	private Target[] targetObjects;
	private TargetTrap[] trapObjects;
	private TargetHealth healthObject;

	private float MenuButtonPositionX;
	private float MenuButtonPositionY;
	/// <summary>
	/// Two values from store.GetPlayButtonPositions: index 0 is the x fraction and index 1 the y
	/// fraction for the column of large menu buttons.
	/// </summary>
	private float[] MenuButtonPositions;
	private string pauseString;
	private string facebookConnectString = "Connect";
	private string facebookInviteString = "Invite";
	private string facebookShareString = "Share";
	/// <summary>
	/// True while the pause overlay is up. It is set by the pause button, PauseHack and
	/// OnApplicationPause, and cleared by both resume buttons. It also decides whether the sound,
	/// music, social and Facebook row is drawn.
	/// </summary>
	private bool pauseFlipFlop;
	/// <summary>
	/// Text shown under the statistics labels. Each holds "-" until UpdateStatistics first formats
	/// real values.
	/// </summary>
	private string scoreToString;
	private string reactionToString;
	private string precisionToString;
	private string comboToString;
	/// <summary>
	/// Mirror the SoundMuted and MusicMuted PlayerPrefs keys, so OnGUI can pick the muted or
	/// unmuted button style without reading prefs on every GUI event.
	/// </summary>
	private bool soundMuteFlipFlop;
	private bool musicMuteFlipFlop;
	/// <summary>
	/// Layout of the row of square buttons. All share one y position, and their x positions are
	/// multiples of smallButtonFirstPositionX.
	/// </summary>
	private float smallButtonSize;
	private float smallButtonFirstPositionX;
	private float smallButtonPositionY;
	/// <summary>
	/// Connectivity result used for the interstitial and for the Facebook invite and connect
	/// buttons. The lowercase isConnected field is the one MainMenuButton checks before drawing the
	/// share button.
	/// </summary>
	private bool IsConnected;
	/// <summary>
	/// Row height for each label and value in ShowStatistics, chosen in Awake from the screen
	/// shape.
	/// </summary>
	private float textBoxSizeHeight;
	public float FacebookButtonPositionX;
	public float FacebookButtonPositionY;
	private string reactionString;
	private string precisionString;
	private string comboString;
	private string gameOverString;
	/// <summary>
	/// Set only by GameOver. Once true, OnGUI swaps the pause layout for the result layout and
	/// OnApplicationPause stops pausing.
	/// </summary>
	private bool gameOver;
	private string loadingString;
	/// <summary>
	/// Set when the return to the main menu begins. OnGUI then stops drawing the play, menu,
	/// restart, advance and Facebook buttons, so nothing else can be pressed while the scene load
	/// is pending.
	/// </summary>
	private bool loadingMenu;
	private int gameOverFontSize;
	private string victoryString;
	private bool victory;
	private string unlockedString;
	private bool justUnlocked;
	/// <summary>
	/// Two-step handshake: the Main Menu button sets advertisementInitialized from inside OnGUI,
	/// and Update uses advertisementStarted to run the interstitial and scene load exactly once.
	/// </summary>
	private bool advertisementInitialized;
	private bool advertisementStarted;
	private bool isConnected;
	private bool isShared;
	/// <summary>
	/// Five values returned by scoreObject.CheckHighScore. The share text uses index 0 as the
	/// points and index 4 as the number of days survived.
	/// </summary>
	private float[] scoresToPost;
	/// <summary>
	/// Map index and difficulty read from the store once in Awake. Both drive the result strings
	/// and which advance button MainMenuButton offers after a win.
	/// </summary>
	private int mapNumber;
	private int modeNumber;
	/// <summary>
	/// Interstitial sequence after the result title: gameOverAdInit arms it in GameOver, OnGUI
	/// counts gameOverAdFrameCounter up, and gameOverAdDone marks the end. While the sequence runs,
	/// the result buttons are drawn disabled.
	/// </summary>
	private bool gameOverAdDone;
	private bool gameOverAdInit;
	/// <summary>
	/// Becomes true in Update after the result title has slid in and been held. OnGUI waits for it
	/// before drawing the result buttons and statistics, and before counting the interstitial
	/// frames.
	/// </summary>
	private bool gameOverResultDone;
	private int gameOverAdFrameCounter;
	private string buttonMainMenuString;
	private string buttonRestartString;
	private string buttonNextCityString;
	private string buttonNightmareString;
	private string buttonSuperString;
	private string buttonStringPlay;

	/// <summary>
	/// Horizontal positions for the sliding result title: the resting x, a start point one screen
	/// width to the right, and a point one screen width to the left. resultTextPositionCurrent is
	/// the value OnGUI draws at.
	/// </summary>
	private float resultTextPosition;
	private float resultTextPositionOutside;
	private float resultTextPositionOutsideLeft;
	private float resultTextPositionCurrent;
	/// <summary>
	/// Runs from 1 down to 0, so Mathf.Lerp moves the title from the right edge to its resting x.
	/// </summary>
	private float resultTextInterpolationT;
	private bool resultTextInterpolating;
	private bool resultTextInterpolatingLeft;
	/// <summary>
	/// Counts frames the title holds still after it stops sliding. More than 60 of them end the
	/// result intro.
	/// </summary>
	private int resultTextPositionInCounter;
	private bool resultTextInterpolatingLeftDone;
	/// <summary>
	/// True while the sliding title should be drawn at resultTextPositionCurrent. It is cleared
	/// when the hold ends, and from then on OnGUI draws the fixed title at x 0.
	/// </summary>
	private bool resultStringShown;

	/// <summary>
	/// Single instances found in Awake. pausePause and pauseResume call OnPauseGame and
	/// OnResumeGame on most of them, and the sounds play at result time.
	/// </summary>
	Target targetObject;
	TargetHealth targetHealthObject;
	TargetBoss bossObject;
	TargetTrap targetTrapObject;
	Black blackObject;
	Score scoreObject;
	Swoosh swooshObject;
	StoreScript store;
	Background back;
	FacebookHandler fbHandler;
	GPGSaveSystem saveSystemGPG;
	Progress progressObject;
	HealthBarBoss bossHPObject;
	SoundIntro bossTitleSound;
	SoundGOLose loseSound;
	SoundGOWin winSound;

	/// <summary>
	/// Resolves a fixed host name through DNS synchronously. Any exception, such as having no
	/// network, makes it return false, so callers treat a failed lookup as offline. OnGUI calls it
	/// on each GUI event while the overlay shows the Facebook buttons, and each call waits for the
	/// lookup to finish.
	/// </summary>
	public static bool CheckNetConnection()
	{
		try
		{
			Dns.GetHostEntry("www.google.com");
			// Do not load anything here... called a lot...
			return true;
		} catch
		{
			// The bare catch swallows every exception type, so the caller only ever sees true or
			// false.
			return false;
		}
	}

	/// <summary>
	/// Returns the characters of s in reverse order, one UTF-16 char at a time. The Arabic branches
	/// pass every string through it, and in concatenations they put the reversed suffix before the
	/// city name.
	/// </summary>
	private static string ReverseString(string s)
	{
		char[] charArray = s.ToCharArray();
		Array.Reverse( charArray );
		return new string( charArray );
	}

	/// <summary>
	/// Caches scene references and then builds every label and font size once. The English defaults
	/// are set first, and the OS language branch afterwards overwrites only what it localizes.
	/// Because the next city label and the result titles copy values out of mapNameStrings, any
	/// branch that renames cities has to rebuild them.
	/// </summary>
	void Awake()
	{
		// FindObjectOfType returns the first active object of the type, or null when there is
		// none. These single references are the ones paused and resumed, while the arrays below
		// serve the victory reset in GameOver.
		targetObject = (Target)FindObjectOfType(typeof(Target));
		targetHealthObject = (TargetHealth)FindObjectOfType(typeof(TargetHealth));
		bossObject = (TargetBoss)FindObjectOfType(typeof(TargetBoss));
		blackObject = (Black)FindObjectOfType(typeof(Black));
		scoreObject = (Score)FindObjectOfType(typeof(Score));
		swooshObject = (Swoosh)FindObjectOfType(typeof(Swoosh));
		targetTrapObject = (TargetTrap)FindObjectOfType(typeof(TargetTrap));
		store = (StoreScript)FindObjectOfType(typeof(StoreScript));
		back = (Background)FindObjectOfType(typeof(Background));
		fbHandler = (FacebookHandler)FindObjectOfType(typeof(FacebookHandler));
		saveSystemGPG = (GPGSaveSystem)FindObjectOfType(typeof(GPGSaveSystem));
		progressObject = (Progress)FindObjectOfType (typeof(Progress));
		bossHPObject = (HealthBarBoss)FindObjectOfType (typeof(HealthBarBoss));
		bossTitleSound = (SoundIntro)FindObjectOfType (typeof(SoundIntro));
		loseSound = (SoundGOLose)FindObjectOfType (typeof(SoundGOLose));
		winSound = (SoundGOWin)FindObjectOfType (typeof(SoundGOWin));

		bossObjects = (TargetBoss[])FindObjectsOfType(typeof(TargetBoss));
		targetObjects = (Target[])FindObjectsOfType(typeof(Target));
		trapObjects = (TargetTrap[])FindObjectsOfType(typeof(TargetTrap));

		// Placeholder text until UpdateStatistics is called, so the pause screen shows "-" if the
		// player pauses before any statistics arrive.
		scoreToString = "-";
		reactionToString = "-";
		precisionToString = "-";
		comboToString = "-";
		// Five zeros until GameOver replaces the array with the values from CheckHighScore, so
		// share text built before that would read 0.
		scoresToPost = new float[5];
		// mapSelected indexes mapNameStrings below. gameDifficulty picks the last-city text here
		// and the advance button in MainMenuButton.
		mapNumber = store.GetIntVariable((int)StoreScript.ELVariables.mapSelected);
		modeNumber = store.GetIntVariable((int)StoreScript.ELVariables.gameDifficulty);
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a first run both sound and music
		// start unmuted.
		if (PlayerPrefs.GetInt("MusicMuted") == 1) {
			musicMuteFlipFlop = true;
		}
		if (PlayerPrefs.GetInt ("SoundMuted") == 1) {
			soundMuteFlipFlop = true;
		}

		// Narrower screens get a taller row. For 768 by 1024 the ratio is 0.75, at least 0.74, so
		// the height is 768 × 0.044 ≈ 33.8. For 1080 by 1920 the ratio is 0.5625, so the height is
		// 1080 × 0.047 ≈ 50.8. A 320-wide screen takes the 0.044 factor whatever its height.
		if (Screen.width == 320) {
			textBoxSizeHeight = Screen.width * 0.044f;
		} else if ( (float)Screen.width / Screen.height >= 0.74f ) {
			textBoxSizeHeight = Screen.width * 0.044f;
		} else {
			textBoxSizeHeight = Screen.width * 0.047f;
		}

		// At width 1080 the Facebook text starts at (int)59.4 = 59 points. The offset moves the
		// label right, by 1080 / 100 × 3.2 ≈ 34.6 pixels on a tall screen, or by factors of 2.6
		// and 2.2 in the other two cases.
		FacebookButtonGUIStyle.fontSize = (int)(Screen.width * 0.055f);
		if (Screen.width == 320) {
			FacebookButtonGUIStyle.contentOffset = new Vector2 (Screen.width/100f * 2.2f, 0);
		} else if ( (float)Screen.width / Screen.height >= 0.74f ) {
			FacebookButtonGUIStyle.contentOffset = new Vector2 (Screen.width/100f * 2.6f, 0);
		} else {
			FacebookButtonGUIStyle.contentOffset = new Vector2 (Screen.width/100f * 3.2f, 0);
		}

		// English city names in map order. Several language branches overwrite some or all
		// entries.
		mapNameStrings = new string[10];
		mapNameStrings [0] = "San Francisco";
		mapNameStrings [1] = "Los Angeles";
		mapNameStrings [2] = "Phoenix";
		mapNameStrings [3] = "El Paso";
		mapNameStrings [4] = "Houston";
		mapNameStrings [5] = "New Orleans";
		mapNameStrings [6] = "Jacksonville";
		mapNameStrings [7] = "Charlotte";
		mapNameStrings [8] = "Washington";
		mapNameStrings [9] = "New York";

		// English defaults. A language whose branch is empty or missing keeps exactly these
		// strings.
		buttonStringPlay = "Continue";
		buttonMainMenuString = "Main Menu";
		buttonRestartString = "Restart";

		// Label of the advance button after a win. It is empty on the last map, where
		// MainMenuButton shows a difficulty button instead.
		if(mapNumber < 9) {
			buttonNextCityString = mapNameStrings[mapNumber+1];
		} else {
			buttonNextCityString = string.Empty;
		}

		buttonNightmareString = "Start Nightmare";
		buttonSuperString = "Start\nSuper Flex";

		reactionString = "Reaction Time";
		precisionString = "Precision";
		comboString = "Highest Combo";

		pauseString = "Hunt Paused!";
		loadingString = "Loading";

		// For maps 0 to 8 the titles name the current city and the unlock line names the next one.
		// On the last map the unlock line depends on difficulty: "Master Hunter" at difficulty 2,
		// otherwise a prompt to raise it.
		if(mapNumber < 9) {
			unlockedString = mapNameStrings[mapNumber+1]+" Unlocked!";
			gameOverString = mapNameStrings[mapNumber]+" Lost!";
			victoryString = mapNameStrings[mapNumber]+" Cleared!";
		} else {
			if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
				unlockedString = "Master Hunter";
			} else {
				unlockedString = "Increase the difficulty!";
			}
			gameOverString = "New York Lost!";
			victoryString = "New York Cleared!";
		}

		// Base sizes from the screen width. At width 1080: buttons (int)59.4 = 59, pause title
		// (int)118.8 = 118, score (int)51.84 = 51, high score (int)74.52 = 74.
		GameOverButtonStyle.fontSize = (int)(Screen.width * 0.055f);
		AdvanceButtonStyle.fontSize = (int)(Screen.width * 0.055f);
		PauseStringStyle.fontSize = (int)(Screen.width * 0.11f);
		ScoreStyle.fontSize = (int)(Screen.width * 0.048f);
		HighScoreStyle.fontSize = (int)(Screen.width * 0.069f);
		
		// Snapshots of the base sizes, taken before any language branch. Each branch scales these
		// copies rather than the style's current value, so a modifier applies once to the
		// screen-based size.
		int gameOverButtonFontSize = GameOverButtonStyle.fontSize;
		int pauseStringFontSize = PauseStringStyle.fontSize;
		int scoreStyleFontSize = ScoreStyle.fontSize;
		int highScoreFontSize = HighScoreStyle.fontSize;
		int facebookButtonFontSize = FacebookButtonGUIStyle.fontSize;
		
		// At 1080 by 1920: buttons 81 pixels square, the first x at 189 so the row sits at 189,
		// 378, 567 and 756, and y at 1632.
		smallButtonSize = Screen.width * 0.075f;
		smallButtonFirstPositionX = Screen.width * 0.175f;
		smallButtonPositionY = Screen.height * 0.85f;
		
		// Application.systemLanguage converted to its enum name, compared by exact string below.
		// Names that match no branch, and the branches with empty bodies, keep the English
		// defaults and unchanged fonts.
		string languageOS = Application.systemLanguage.ToString();
		
		if (languageOS == "Afrikaans") {
			
		} else if (languageOS == "Arabic") {
			// Each Arabic string is stored in logical order and reversed by ReverseString before
			// it is assigned.
			mapNameStrings [0] = ReverseString("سان فرانسيسكو");
			mapNameStrings [1] = ReverseString("لوس أنجلس");
			mapNameStrings [2] = ReverseString("فينكس");
			mapNameStrings [3] = ReverseString("ال باسو");
			mapNameStrings [4] = ReverseString("هيوستن");
			mapNameStrings [5] = ReverseString("نيو أورلينز");
			mapNameStrings [6] = ReverseString("جاكسونفيل");
			mapNameStrings [7] = ReverseString("تشارلوت");
			mapNameStrings [8] = ReverseString("واشنطن");
			mapNameStrings [9] = ReverseString("نيويورك");

			buttonMainMenuString = ReverseString("الرئيسية\nالقائمة");
			buttonRestartString = ReverseString("ابدأ من جديد");

			// buttonNextCityString was copied from the English array before this branch renamed
			// the cities, so it is rebuilt from the new names. Branches that keep the English
			// names do not need this step.
			if (mapNumber < 9) {
				buttonNextCityString = mapNameStrings [mapNumber + 1];
			} else {
				buttonNextCityString = string.Empty;
			}

			buttonNightmareString = ReverseString("الكوابيس");
			buttonSuperString = ReverseString("فليكس\nالسوبر");

			buttonStringPlay = ReverseString("العب");

			reactionString = ReverseString("وقت ردة الفعل");
			precisionString = ReverseString("نسبة الدقة");
			comboString = ReverseString("أعلى مجموعة حركات");
			
			pauseString = ReverseString("تم توقيف القنص!");
			loadingString = ReverseString("جاري التحميل");
			
			facebookConnectString = ReverseString("اتصل");
			facebookInviteString = ReverseString("ادع أصدقاءك");
			facebookShareString = ReverseString("مشاركة");
			
			if (mapNumber < 9) {
				// The reversed suffix comes first and the already reversed city name follows,
				// unlike the other languages, which put the city name first.
				unlockedString = ReverseString(" تم فتح القفل!")+mapNameStrings [mapNumber + 1];
				gameOverString = ReverseString(" مفقود!")+mapNameStrings [mapNumber];
				victoryString = ReverseString(" تم المسح!")+mapNameStrings [mapNumber];
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = ReverseString("قناص محترف");
				} else {
					unlockedString = ReverseString("اختر وضعا أصعب!");
				}
				// On the last map the city name is written out and reversed as its own piece,
				// separately from the suffix.
				gameOverString = ReverseString("نيويورك ")+ReverseString("مفقود!");
				victoryString = ReverseString("نيويورك ")+ReverseString("تم المسح!");
			}

			// Switches the six text styles to the general localization font in bold. Sizes follow
			// below, scaled from the snapshots.
			GameOverButtonStyle.font = LocalizationFontGeneral;
			AdvanceButtonStyle.font = LocalizationFontGeneral;
			PauseStringStyle.font = LocalizationFontGeneral;
			ScoreStyle.font = LocalizationFontGeneral;
			HighScoreStyle.font = LocalizationFontGeneral;
			FacebookButtonGUIStyle.font = LocalizationFontGeneral;
			
			GameOverButtonStyle.fontStyle = FontStyle.Bold;
			AdvanceButtonStyle.fontStyle = FontStyle.Bold;
			PauseStringStyle.fontStyle = FontStyle.Bold;
			ScoreStyle.fontStyle = FontStyle.Bold;
			HighScoreStyle.fontStyle = FontStyle.Bold;
			FacebookButtonGUIStyle.fontStyle = FontStyle.Bold;
			
			// Arabic scale factors. At width 1080 the buttons become (int)(59 × 0.76) = 44, the
			// pause title (int)(118 × 0.6) = 70, and the score (int)(51 × 0.76) = 38.
			float gameOverButtonFontSizeModifier = 0.76f;
			float pauseStringFontSizeModifier = 0.6f;
			float scoreStyleFontSizeModifier = 0.76f;

			
			GameOverButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			AdvanceButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * pauseStringFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * scoreStyleFontSizeModifier);
			HighScoreStyle.fontSize = (int)(highScoreFontSize * scoreStyleFontSizeModifier);
			FacebookButtonGUIStyle.fontSize = (int)(facebookButtonFontSize * gameOverButtonFontSizeModifier);
		} else if (languageOS == "Catalan") {
			
		} else if (languageOS == "Chinese" || languageOS == "ChineseSimplified") {
			// Simplified Chinese city names. The generic Chinese system language also lands here.
			mapNameStrings [0] = "旧金山";
			mapNameStrings [1] = "洛杉矶";
			mapNameStrings [2] = "凤凰城";
			mapNameStrings [3] = "埃尔帕索";
			mapNameStrings [4] = "休斯顿";
			mapNameStrings [5] = "新奥尔良";
			mapNameStrings [6] = "杰克逊维尔";
			mapNameStrings [7] = "夏洛特";
			mapNameStrings [8] = "华盛顿";
			mapNameStrings [9] = "纽约";
			
			buttonMainMenuString = "主菜单";
			buttonRestartString = "重新开始";

			// Rebuilt from the Chinese names for the same reason as in the Arabic branch.
			if (mapNumber < 9) {
				buttonNextCityString = mapNameStrings [mapNumber + 1];
			} else {
				buttonNextCityString = string.Empty;
			}

			buttonNightmareString = "梦魇模式";
			buttonSuperString = "Super Flex\n模式";

			buttonStringPlay = "开始游戏";
			
			reactionString = "反应时间";
			precisionString = "精确度";
			comboString = "最高连击";
			
			pauseString = "追猎暂停！";
			loadingString = "加载中";
			
			facebookConnectString = "连接";
			facebookInviteString = "邀请";
			facebookShareString = "分享";
			
			// Result titles join the city name and a status with a colon, instead of the English "
			// Lost!" form.
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + ":已解锁！";
				gameOverString = mapNameStrings [mapNumber] + ":已丢失！";
				victoryString = mapNameStrings [mapNumber] + ":已消除！";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "猎捕大师";
				} else {
					unlockedString = "增加难度！";
				}
				gameOverString = "纽约:已丢失！";
				victoryString = "纽约:已消除！";
			}
			
			GameOverButtonStyle.font = LocalizationFontGeneral;
			AdvanceButtonStyle.font = LocalizationFontGeneral;
			PauseStringStyle.font = LocalizationFontGeneral;
			ScoreStyle.font = LocalizationFontGeneral;
			HighScoreStyle.font = LocalizationFontGeneral;
			FacebookButtonGUIStyle.font = LocalizationFontGeneral;
			
			GameOverButtonStyle.fontStyle = FontStyle.Bold;
			AdvanceButtonStyle.fontStyle = FontStyle.Bold;
			PauseStringStyle.fontStyle = FontStyle.Bold;
			ScoreStyle.fontStyle = FontStyle.Bold;
			HighScoreStyle.fontStyle = FontStyle.Bold;
			FacebookButtonGUIStyle.fontStyle = FontStyle.Bold;
			
			// At width 1080: buttons (int)(59 × 0.7) = 41, pause title (int)(118 × 0.9) = 106,
			// score (int)(51 × 0.8) = 40, Facebook (int)(59 × 0.9) = 53.
			float gameOverButtonFontSizeModifier = 0.7f;
			float pauseStringFontSizeModifier = 0.9f;
			float scoreStyleFontSizeModifier = 0.8f;
			float facebookButtonFontSizeModifier = 0.9f;
			
			
			GameOverButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			AdvanceButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * pauseStringFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * scoreStyleFontSizeModifier);
			HighScoreStyle.fontSize = (int)(highScoreFontSize * scoreStyleFontSizeModifier);
			FacebookButtonGUIStyle.fontSize = (int)(facebookButtonFontSize * facebookButtonFontSizeModifier);
		} else if (languageOS == "ChineseTraditional") {
			// Traditional Chinese names, with the same structure and size factors as the
			// simplified branch.
			mapNameStrings [0] = "舊金山";
			mapNameStrings [1] = "洛杉磯";
			mapNameStrings [2] = "鳳凰城";
			mapNameStrings [3] = "埃爾帕索";
			mapNameStrings [4] = "休斯頓";
			mapNameStrings [5] = "新奧爾良";
			mapNameStrings [6] = "傑克遜維爾";
			mapNameStrings [7] = "夏洛特";
			mapNameStrings [8] = "華盛頓";
			mapNameStrings [9] = "紐約";
			
			buttonMainMenuString = "主菜單";
			buttonRestartString = "重新開始";

			if (mapNumber < 9) {
				buttonNextCityString = mapNameStrings [mapNumber + 1];
			} else {
				buttonNextCityString = string.Empty;
			}

			buttonNightmareString = "夢魘模式";
			buttonSuperString = "Super Flex\n模式";

			buttonStringPlay = "開始遊戲";
			
			reactionString = "反應時間";
			precisionString = "精確度";
			comboString = "最高連擊";
			
			pauseString = "追獵暫停！";
			loadingString = "加載中";
			
			facebookConnectString = "連接";
			facebookInviteString = "邀請";
			facebookShareString = "分享";
			
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + ":已解鎖！";
				gameOverString = mapNameStrings [mapNumber] + ":已丟失！";
				victoryString = mapNameStrings [mapNumber] + ":已消除！";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "猎捕大师";
				} else {
					unlockedString = "增加难度！";
				}
				gameOverString = "纽约:已丟失！";
				victoryString = "纽约:已消除！";
			}
			
			GameOverButtonStyle.font = LocalizationFontGeneral;
			AdvanceButtonStyle.font = LocalizationFontGeneral;
			PauseStringStyle.font = LocalizationFontGeneral;
			ScoreStyle.font = LocalizationFontGeneral;
			HighScoreStyle.font = LocalizationFontGeneral;
			FacebookButtonGUIStyle.font = LocalizationFontGeneral;
			
			GameOverButtonStyle.fontStyle = FontStyle.Bold;
			AdvanceButtonStyle.fontStyle = FontStyle.Bold;
			PauseStringStyle.fontStyle = FontStyle.Bold;
			ScoreStyle.fontStyle = FontStyle.Bold;
			HighScoreStyle.fontStyle = FontStyle.Bold;
			FacebookButtonGUIStyle.fontStyle = FontStyle.Bold;
			
			float gameOverButtonFontSizeModifier = 0.7f;
			float pauseStringFontSizeModifier = 0.9f;
			float scoreStyleFontSizeModifier = 0.8f;
			float facebookButtonFontSizeModifier = 0.9f;
			
			
			GameOverButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			AdvanceButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * pauseStringFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * scoreStyleFontSizeModifier);
			HighScoreStyle.fontSize = (int)(highScoreFontSize * scoreStyleFontSizeModifier);
			FacebookButtonGUIStyle.fontSize = (int)(facebookButtonFontSize * facebookButtonFontSizeModifier);
		} else if (languageOS == "Czech" || languageOS == "Slovak") {
			// Czech and Slovak keep the English city names, so the next city label already set
			// from the English array stays valid and is not rebuilt here.
			buttonMainMenuString = "Hlavní\nmenu";
			buttonRestartString = "Restartovat";
			buttonNightmareString = "Hardcore\núroveň";
			buttonSuperString = "Super Flex\núroveň";
			
			buttonStringPlay = "Hrát hru";
			
			reactionString = "Reakční doba";
			precisionString = "Přesnost";
			comboString = "Nejvyšší kombo";
			
			pauseString = "Lov pozastaven";
			loadingString = "Načítání";
			
			facebookConnectString = "Připojit";
			facebookInviteString = "Pozvat";
			facebookShareString = "Sdílet";
			
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + ": Odemčeno";
				gameOverString = mapNameStrings [mapNumber] + ": Ztraceno";
				victoryString = mapNameStrings [mapNumber] + ": Vyčištěno";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "Mistrný lovec";
				} else {
					unlockedString = "Zvyšte obtížnost";
				}
				gameOverString = "New York: Ztraceno";
				victoryString = "New York: Vyčištěno";
			}
			
			// Czech and Slovak use the font held in LocalizationFontTurkish, in bold.
			GameOverButtonStyle.font = LocalizationFontTurkish;
			AdvanceButtonStyle.font = LocalizationFontTurkish;
			PauseStringStyle.font = LocalizationFontTurkish;
			ScoreStyle.font = LocalizationFontTurkish;
			HighScoreStyle.font = LocalizationFontTurkish;
			FacebookButtonGUIStyle.font = LocalizationFontTurkish;
			
			GameOverButtonStyle.fontStyle = FontStyle.Bold;
			AdvanceButtonStyle.fontStyle = FontStyle.Bold;
			PauseStringStyle.fontStyle = FontStyle.Bold;
			ScoreStyle.fontStyle = FontStyle.Bold;
			HighScoreStyle.fontStyle = FontStyle.Bold;
			FacebookButtonGUIStyle.fontStyle = FontStyle.Bold;
			
			float gameOverButtonFontSizeModifier = 0.66f;
			float pauseStringFontSizeModifier = 0.6f;
			float scoreStyleFontSizeModifier = 0.49f;
			float facebookButtonFontSizeModifier = 0.54f;
			
			GameOverButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			AdvanceButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * scoreStyleFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * facebookButtonFontSizeModifier);
			HighScoreStyle.fontSize = (int)(highScoreFontSize * facebookButtonFontSizeModifier);
			FacebookButtonGUIStyle.fontSize = (int)(facebookButtonFontSize * gameOverButtonFontSizeModifier);
		} else if (languageOS == "Danish") {
			
		} else if (languageOS == "Dutch") {
			// Dutch keeps the English city names and the default button font. Below, it only
			// rescales the pause title, the score, the high score and the Facebook text.
			buttonMainMenuString = "Hoofdmenu";
			buttonRestartString = "Herstart";
			buttonNightmareString = "Nachtmerrie\nModus";
			buttonSuperString = "Super Flex\nModus";

			buttonStringPlay = "Speel\nhet spel";
			
			reactionString = "Reactietijd";
			precisionString = "Precisie";
			comboString = "Hoogste Combo";
			
			pauseString = "Jacht Gepauzeerd!";
			loadingString = "Laden";
			
			facebookConnectString = "Maak contact";
			facebookInviteString = "Nodig uit";
			facebookShareString = "Deel";
			
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + ": Ontslote!";
				gameOverString = mapNameStrings [mapNumber] + ": Verloren!";
				victoryString = mapNameStrings [mapNumber] + ": Geschoond!";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "Meester Jager";
				} else {
					unlockedString = "Verhoog de moeilijkheid!";
				}
				gameOverString = "New York: Verloren!";
				victoryString = "New York: Geschoond!";
			}
			
			// At width 1080: pause title (int)(118 × 0.8) = 94, score (int)(51 × 0.8) = 40, high
			// score (int)(74 × 0.8) = 59, Facebook (int)(59 × 0.75) = 44. Button sizes stay at
			// their base.
			float gameOverButtonFontSizeModifier = 0.8f;
			float facebookButtonFontSizeModifier = 0.75f;
			
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * gameOverButtonFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * gameOverButtonFontSizeModifier);
			HighScoreStyle.fontSize = (int)(highScoreFontSize * gameOverButtonFontSizeModifier);
			FacebookButtonGUIStyle.fontSize = (int)(facebookButtonFontSize * facebookButtonFontSizeModifier);
		} else if (languageOS == "Estonian") {
			
		} else if (languageOS == "Finnish") {
			
		} else if (languageOS == "French") {
			// Only index 5 is renamed. The next city label is rebuilt because that entry can be
			// the next city, when mapNumber is 4.
			mapNameStrings [5] = "Nouvelle Orléans";
			buttonMainMenuString = "Menu\nprincipale";
			buttonRestartString = "Redémarrer";
			
			if (mapNumber < 9) {
				buttonNextCityString = mapNameStrings [mapNumber + 1];
			} else {
				buttonNextCityString = string.Empty;
			}
			
			buttonNightmareString = "Mode\ncauchemar";
			buttonSuperString = "Mode\nSuper Flex";

			buttonStringPlay = "Jouer";
			
			reactionString = "Temps de réaction";
			precisionString = "Précision";
			comboString = "Combo le plus élevé";
			
			pauseString = "Chasse mise en pause!";
			loadingString = "Chargement en cours";
			
			facebookConnectString = "Se connecter";
			facebookInviteString = "Inviter";
			facebookShareString = "Partager";
			
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + " Débloqué !";
				gameOverString = mapNameStrings [mapNumber] + " Perdu !";
				victoryString = mapNameStrings [mapNumber] + " Dégagé !";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "Maître chasseur";
				} else {
					unlockedString = "Augmentez la difficulté !";
				}
				gameOverString = "New York: Perdu !";
				victoryString = "New York: Dégagé !";
			}
			
			// Same factors as Dutch: 0.8 on the pause title, score and high score, and 0.75 on the
			// Facebook text.
			float gameOverButtonFontSizeModifier = 0.8f;
			float facebookButtonFontSizeModifier = 0.75f;
			
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * gameOverButtonFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * gameOverButtonFontSizeModifier);
			HighScoreStyle.fontSize = (int)(highScoreFontSize * gameOverButtonFontSizeModifier);
			FacebookButtonGUIStyle.fontSize = (int)(facebookButtonFontSize * facebookButtonFontSizeModifier);
		} else if (languageOS == "German") {
			// German changes no city names and no Facebook size. Only the pause title, score and
			// high score are reduced to 0.8.
			buttonMainMenuString = "Hauptmenü";
			buttonRestartString = "Neustart";
			buttonNightmareString = "Albtraum\nModus";
			buttonSuperString = "Super Flex\nModus";

			buttonStringPlay = "Spielen";
			
			reactionString = "Reaktionszeit";
			precisionString = "Präzision";
			comboString = "Höchste Combo";
			
			pauseString = "Jagd pausiert!";
			loadingString = "Lade";
			
			facebookConnectString = "Verbinden";
			facebookInviteString = "Einladen";
			facebookShareString = "Teilen";
			
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + ": Freigeschaltet!";
				gameOverString = mapNameStrings [mapNumber] + ": Überrannt!";
				victoryString = mapNameStrings [mapNumber] + ": Gesäubert!";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "Meister-Jäger";
				} else {
					unlockedString = "Erhöhe den Schwierigkeitsgrad!";
				}
				gameOverString = "New York: Überrannt!";
				victoryString = "New York: Gesäubert!";
			}
			
			float gameOverButtonFontSizeModifier = 0.8f;
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * gameOverButtonFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * gameOverButtonFontSizeModifier);
			HighScoreStyle.fontSize = (int)(highScoreFontSize * gameOverButtonFontSizeModifier);
		} else if (languageOS == "Greek") {
			// Greek renames all ten cities, so the next city label and the result titles use the
			// Greek names.
			mapNameStrings [0] = "Σαν Φρανσίσκο";
			mapNameStrings [1] = "Λος Άντζελες";
			mapNameStrings [2] = "Φίνιξ";
			mapNameStrings [3] = "Ελ Πάσο";
			mapNameStrings [4] = "Χιούστον";
			mapNameStrings [5] = "Νέα Ορλεάνη";
			mapNameStrings [6] = "Τζάκσονβιλ";
			mapNameStrings [7] = "Σαρλότ";
			mapNameStrings [8] = "Ουάσινγκτον";
			mapNameStrings [9] = "Νέα Υόρκη";
			
			buttonMainMenuString = "Κύριο\nΜενού";
			buttonRestartString = "Επανεκκίνηση";

			if (mapNumber < 9) {
				buttonNextCityString = mapNameStrings [mapNumber + 1];
			} else {
				buttonNextCityString = string.Empty;
			}

			buttonNightmareString = "Λειτουργία\nΕφάλτη";
			buttonSuperString = "Λειτουργία\nSuper Flex";

			buttonStringPlay = "Παίξε";
			
			reactionString = "Χρόνος Αντίδρασης";
			precisionString = "Ακρίβεια";
			comboString = "Υψηλότερο Combo";
			
			pauseString = "Παύση Κυνηγιού!";
			loadingString = "Φόρτωση";
			
			facebookConnectString = "Σύνδεση";
			facebookInviteString = "Πρόσκληση";
			facebookShareString = "Μοιράσου";
			
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + ": Ξεκλειδώθηκε!";
				gameOverString = mapNameStrings [mapNumber] + ": Χάθηκε!";
				victoryString = mapNameStrings [mapNumber] + ": Καθαρίστηκε!";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "Μάστερ Κυνηγός";
				} else {
					unlockedString = "Αύξησε την δυσκολία!";
				}
				gameOverString = "Νέα Υόρκη: Χάθηκε!";
				victoryString = "Νέα Υόρκη: Καθαρίστηκε!";
			}
			
			GameOverButtonStyle.font = LocalizationFontGeneral;
			AdvanceButtonStyle.font = LocalizationFontGeneral;
			PauseStringStyle.font = LocalizationFontGeneral;
			ScoreStyle.font = LocalizationFontGeneral;
			HighScoreStyle.font = LocalizationFontGeneral;
			FacebookButtonGUIStyle.font = LocalizationFontGeneral;
			
			GameOverButtonStyle.fontStyle = FontStyle.Bold;
			AdvanceButtonStyle.fontStyle = FontStyle.Bold;
			PauseStringStyle.fontStyle = FontStyle.Bold;
			ScoreStyle.fontStyle = FontStyle.Bold;
			HighScoreStyle.fontStyle = FontStyle.Bold;
			FacebookButtonGUIStyle.fontStyle = FontStyle.Bold;
			
			// At width 1080: buttons (int)(59 × 0.7) = 41, pause title (int)(118 × 0.55) = 64,
			// score (int)(51 × 0.65) = 33. The Facebook text uses the button factor.
			float gameOverButtonFontSizeModifier = 0.7f;
			float pauseStringFontSizeModifier = 0.55f;
			float scoreStyleFontSizeModifier = 0.65f;
			
			
			GameOverButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			AdvanceButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * pauseStringFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * scoreStyleFontSizeModifier);
			HighScoreStyle.fontSize = (int)(highScoreFontSize * scoreStyleFontSizeModifier);
			FacebookButtonGUIStyle.fontSize = (int)(facebookButtonFontSize * gameOverButtonFontSizeModifier);
		} else if (languageOS == "Hebrew") {
			
		} else if (languageOS == "Indonesian") {
			// Indonesian keeps the English city names and fonts. It only shrinks the pause title,
			// score and high score to 0.8.
			buttonMainMenuString = "Menu Utama";
			buttonRestartString = "Mulai Lagi";
			buttonNightmareString = "Mode\nMimpi Buruk";
			buttonSuperString = "Mode\nSuper Flex";

			buttonStringPlay = "Mainkan\nGame";
			
			reactionString = "Waktu Reaksi";
			precisionString = "Ketepatan";
			comboString = "Kombo Tertinggi";
			
			pauseString = "Pemburuan Dihentikan";
			loadingString = "Memuat";
			
			facebookConnectString = "Hubungkan";
			facebookInviteString = "Undang";
			facebookShareString = "Bagikan";
			
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + ": Terbuka!";
				gameOverString = mapNameStrings [mapNumber] + ": Hilang!";
				victoryString = mapNameStrings [mapNumber] + ": Bersih!";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "Master Pemburu";
				} else {
					unlockedString = "Naikkan tingkat!";
				}
				gameOverString = "New York: Hilang!";
				victoryString = "New York: Bersih!";
			}
			
			float gameOverButtonFontSizeModifier = 0.8f;
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * gameOverButtonFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * gameOverButtonFontSizeModifier);
			HighScoreStyle.fontSize = (int)(highScoreFontSize * gameOverButtonFontSizeModifier);
		} else if (languageOS == "Italian") {
			// Italian keeps the English names and fonts. It has the same 0.8 reduction as
			// Indonesian and no Facebook resize.
			buttonMainMenuString = "Menu\nPrincipale";
			buttonRestartString = "Ricomincia";
			buttonNightmareString = "Modalità Incubo";
			buttonSuperString = "Modalità Super Flex";

			buttonStringPlay = "Gioca";
			
			reactionString = "Tempo di Reazione";
			precisionString = "Precisione";
			comboString = "Combo Migliore";
			
			pauseString = "Caccia in Pausa!";
			loadingString = "Caricamento";
			
			facebookConnectString = "Connetti";
			facebookInviteString = "Invita";
			facebookShareString = "Condividi";
			
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + ": Sbloccato!";
				gameOverString = mapNameStrings [mapNumber] + ": Perso!";
				victoryString = mapNameStrings [mapNumber] + ": Ripulito!";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "Maestro Cacciatore";
				} else {
					unlockedString = "Alza la difficoltà!";
				}
				gameOverString = "New York: Perso!";
				victoryString = "New York: Ripulito!";
			}
			
			float gameOverButtonFontSizeModifier = 0.8f;
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * gameOverButtonFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * gameOverButtonFontSizeModifier);
			HighScoreStyle.fontSize = (int)(highScoreFontSize * gameOverButtonFontSizeModifier);
		} else if (languageOS == "Japanese") {
			// Japanese renames all cities and then rebuilds the next city label from them.
			mapNameStrings [0] = "サンフランシスコ";
			mapNameStrings [1] = "ロサンゼルス";
			mapNameStrings [2] = "フェニックス";
			mapNameStrings [3] = "エル・パソ";
			mapNameStrings [4] = "ヒューストン";
			mapNameStrings [5] = "ニューオーリンズ";
			mapNameStrings [6] = "ジャクソンビル";
			mapNameStrings [7] = "シャーロット";
			mapNameStrings [8] = "ワシントン";
			mapNameStrings [9] = "ニューヨーク";
			
			buttonMainMenuString = "メインメニュー";
			buttonRestartString = "再スタート";

			if (mapNumber < 9) {
				buttonNextCityString = mapNameStrings [mapNumber + 1];
			} else {
				buttonNextCityString = string.Empty;
			}

			buttonNightmareString = "ナイトメアモード";
			buttonSuperString = "Super Flex\nモード";

			buttonStringPlay = "ゲームのプレイ";
			
			reactionString = "リアクションタイム";
			precisionString = "パーセンテージ";
			comboString = "最高コンボ";
			
			pauseString = "退治中断！";
			loadingString = "読み込み中";
			
			facebookConnectString = "接続";
			facebookInviteString = "招待";
			facebookShareString = "シェア";
			
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + ":アンロック完了！";
				gameOverString = mapNameStrings [mapNumber] + ":ロスト！";
				victoryString = mapNameStrings [mapNumber] + ":クリアー！";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "マスターハンター";
				} else {
					unlockedString = "さあ、更なる難易度に挑戦しましょう！";
				}
				gameOverString = "ニューヨーク:ロスト！";
				victoryString = "ニューヨーク:クリアー！";
			}
			
			GameOverButtonStyle.font = LocalizationFontGeneral;
			AdvanceButtonStyle.font = LocalizationFontGeneral;
			PauseStringStyle.font = LocalizationFontGeneral;
			ScoreStyle.font = LocalizationFontGeneral;
			HighScoreStyle.font = LocalizationFontGeneral;
			FacebookButtonGUIStyle.font = LocalizationFontGeneral;
			
			GameOverButtonStyle.fontStyle = FontStyle.Bold;
			AdvanceButtonStyle.fontStyle = FontStyle.Bold;
			PauseStringStyle.fontStyle = FontStyle.Bold;
			ScoreStyle.fontStyle = FontStyle.Bold;
			HighScoreStyle.fontStyle = FontStyle.Bold;
			FacebookButtonGUIStyle.fontStyle = FontStyle.Bold;
			
			// At width 1080: buttons (int)(59 × 0.6) = 35, pause title 70, score (int)(51 × 0.7) =
			// 35, Facebook (int)(59 × 0.8) = 47.
			float gameOverButtonFontSizeModifier = 0.6f;
			float pauseStringFontSizeModifier = 0.6f;
			float scoreStyleFontSizeModifier = 0.7f;
			float facebookButtonFontSizeModifier = 0.8f;
			
			
			GameOverButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			AdvanceButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * pauseStringFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * scoreStyleFontSizeModifier);
			HighScoreStyle.fontSize = (int)(highScoreFontSize * scoreStyleFontSizeModifier);
			FacebookButtonGUIStyle.fontSize = (int)(facebookButtonFontSize * facebookButtonFontSizeModifier);
		} else if (languageOS == "Korean") {
			// Korean renames all cities. Its sizes use the same factors as Arabic.
			mapNameStrings [0] = "샌프란시스코";
			mapNameStrings [1] = "로스엔젤레스";
			mapNameStrings [2] = "피닉스";
			mapNameStrings [3] = "엘패소";
			mapNameStrings [4] = "휴스턴";
			mapNameStrings [5] = "뉴올리언즈";
			mapNameStrings [6] = "잭슨빌";
			mapNameStrings [7] = "샤를롯";
			mapNameStrings [8] = "워싱턴";
			mapNameStrings [9] = "뉴욕";
			
			buttonMainMenuString = "메인 메뉴";
			buttonRestartString = "재시작";

			if (mapNumber < 9) {
				buttonNextCityString = mapNameStrings [mapNumber + 1];
			} else {
				buttonNextCityString = string.Empty;
			}

			buttonNightmareString = "나이트메어 모드";
			buttonSuperString = "슈퍼플렉스 모드";

			buttonStringPlay = "게임 시작";
			
			reactionString = "반응속도";
			precisionString = "적중률";
			comboString = "가장높은 콤보";
			
			pauseString = "사냥 멈추기!";
			loadingString = "불러오는 중";
			
			facebookConnectString = "연결";
			facebookInviteString = "초대하기";
			facebookShareString = "공유하기";
			
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + ": 잠김!";
				gameOverString = mapNameStrings [mapNumber] + ": 실패!";
				victoryString = mapNameStrings [mapNumber] + ": 성공!";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "마스터 헌터";
				} else {
					unlockedString = "더 큰 위험과 맞서보세요!";
				}
				gameOverString = "뉴욕: 실패!";
				victoryString = "뉴욕: 성공!";
			}
			
			GameOverButtonStyle.font = LocalizationFontGeneral;
			AdvanceButtonStyle.font = LocalizationFontGeneral;
			PauseStringStyle.font = LocalizationFontGeneral;
			ScoreStyle.font = LocalizationFontGeneral;
			HighScoreStyle.font = LocalizationFontGeneral;
			FacebookButtonGUIStyle.font = LocalizationFontGeneral;
			
			GameOverButtonStyle.fontStyle = FontStyle.Bold;
			AdvanceButtonStyle.fontStyle = FontStyle.Bold;
			PauseStringStyle.fontStyle = FontStyle.Bold;
			ScoreStyle.fontStyle = FontStyle.Bold;
			HighScoreStyle.fontStyle = FontStyle.Bold;
			FacebookButtonGUIStyle.fontStyle = FontStyle.Bold;
			
			float gameOverButtonFontSizeModifier = 0.76f;
			float pauseStringFontSizeModifier = 0.6f;
			float scoreStyleFontSizeModifier = 0.76f;
			
			
			GameOverButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			AdvanceButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * pauseStringFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * scoreStyleFontSizeModifier);
			HighScoreStyle.fontSize = (int)(highScoreFontSize * scoreStyleFontSizeModifier);
			FacebookButtonGUIStyle.fontSize = (int)(facebookButtonFontSize * gameOverButtonFontSizeModifier);
		} else if (languageOS == "Latvian") {
			
		} else if (languageOS == "Lithuanian") {
			
		} else if (languageOS == "Norwegian") {
			
		} else if (languageOS == "Polish") {
			// Polish renames only New Orleans, Washington and New York, at indices 5, 8 and 9. The
			// rebuilt next city label picks up whichever of these comes next.
			mapNameStrings [5] = "Nowy Orlean";
			mapNameStrings [8] = "Waszyngton";
			mapNameStrings [9] = "Nowy Jork";
			
			buttonMainMenuString = "Menu Glówne";
			buttonRestartString = "Restart";

			if (mapNumber < 9) {
				buttonNextCityString = mapNameStrings [mapNumber + 1];
			} else {
				buttonNextCityString = string.Empty;
			}

			buttonNightmareString = "Tryb Koszmarów";
			buttonSuperString = "Tryb Super Flex";

			buttonStringPlay = "Zagaj w Grę";
			
			reactionString = "Czas Reakcji";
			precisionString = "Precyzja";
			comboString = "Najwyższe Combo";
			
			pauseString = "Polowanie Przerwane!";
			loadingString = "Ładowanie";
			
			facebookConnectString = "Połącz";
			facebookInviteString = "Zaproś";
			facebookShareString = "Podziel się";
			
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + ": Odblokowane!";
				gameOverString = mapNameStrings [mapNumber] + ": Stracone!";
				victoryString = mapNameStrings [mapNumber] + ": Wyczyszczone!";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "Mysliwy Mistrz";
				} else {
					unlockedString = "Zwieksz trudnosc!";
				}
				gameOverString = "New York: Stracone!";
				victoryString = "New York: Wyczyszczone!";
			}
			
			GameOverButtonStyle.font = LocalizationFontGeneral;
			AdvanceButtonStyle.font = LocalizationFontGeneral;
			PauseStringStyle.font = LocalizationFontGeneral;
			ScoreStyle.font = LocalizationFontGeneral;
			HighScoreStyle.font = LocalizationFontGeneral;
			FacebookButtonGUIStyle.font = LocalizationFontGeneral;
			
			GameOverButtonStyle.fontStyle = FontStyle.Bold;
			AdvanceButtonStyle.fontStyle = FontStyle.Bold;
			PauseStringStyle.fontStyle = FontStyle.Bold;
			ScoreStyle.fontStyle = FontStyle.Bold;
			HighScoreStyle.fontStyle = FontStyle.Bold;
			FacebookButtonGUIStyle.fontStyle = FontStyle.Bold;
			
			// At width 1080: buttons 35, pause title (int)(118 × 0.45) = 53, score (int)(51 × 0.6)
			// = 30. The Facebook text uses the button factor, 35.
			float gameOverButtonFontSizeModifier = 0.6f;
			float pauseStringFontSizeModifier = 0.45f;
			float scoreStyleFontSizeModifier = 0.6f;
			
			
			GameOverButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			AdvanceButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * pauseStringFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * scoreStyleFontSizeModifier);
			HighScoreStyle.fontSize = (int)(highScoreFontSize * scoreStyleFontSizeModifier);
			FacebookButtonGUIStyle.fontSize = (int)(facebookButtonFontSize * gameOverButtonFontSizeModifier);
		} else if (languageOS == "Portuguese") {
			// Portuguese renames San Francisco, New Orleans and New York, at indices 0, 5 and 9.
			// The last-city titles are written out with the Portuguese name.
			mapNameStrings [0] = "São Francisco";
			mapNameStrings [5] = "Nova Orleans";
			mapNameStrings [9] = "Nova York";
			
			buttonMainMenuString = "Menu\nPrincipal";
			buttonRestartString = "Recomeçar";

			if (mapNumber < 9) {
				buttonNextCityString = mapNameStrings [mapNumber + 1];
			} else {
				buttonNextCityString = string.Empty;
			}

			buttonNightmareString = "Modo\nPesadelo";
			buttonSuperString = "Modo\nSuper Flex";

			buttonStringPlay = "Jogar";
			
			reactionString = "Tempo de Reação";
			precisionString = "Precisão";
			comboString = "Melhor Combo";
			
			pauseString = "Caça Pausada!";
			loadingString = "Carregando";
			
			facebookConnectString = "Conectar";
			facebookInviteString = "Convidar";
			facebookShareString = "Compartilhar";
			
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + ": Desbloqueada!";
				gameOverString = mapNameStrings [mapNumber] + ": Perdida!";
				victoryString = mapNameStrings [mapNumber] + ": Limpa!";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "Caçador Mestre";
				} else {
					unlockedString = "Agora tente aumentar a dificuldade!";
				}
				gameOverString = "Nova York: Perdida!";
				victoryString = "Nova York: Limpa!";
			}
			
			// Only the score and Facebook sizes change: score (int)(51 × 0.85) = 43 and Facebook
			// (int)(59 × 0.77) = 45 at width 1080. The pause title and buttons keep their base
			// sizes.
			float facebookConnectButtonFontSizeModifier = 0.77f;
			float pauseStringFontSizeModifier = 0.85f;
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * pauseStringFontSizeModifier);
			FacebookButtonGUIStyle.fontSize = (int)(facebookButtonFontSize * facebookConnectButtonFontSizeModifier);
		} else if (languageOS == "Romanian") {
			// Romanian keeps the English city names, so rebuilding the next city label gives the
			// same English name already set before this branch.
			buttonMainMenuString = "Meniul\nprincipal";
			buttonRestartString = "Reîncepe";

			if (mapNumber < 9) {
				buttonNextCityString = mapNameStrings [mapNumber + 1];
			} else {
				buttonNextCityString = string.Empty;
			}

			buttonNightmareString = "Modul\nde coșmar";
			buttonSuperString = "Modul\nSuper Flex";

			buttonStringPlay = "Joacă";
			
			reactionString = "Timpul de reacție";
			precisionString = "Precizie";
			comboString = "Combinația optimă";
			
			pauseString = "Ai oprit vânătoarea!";
			loadingString = "Se încarcă";
			
			facebookConnectString = "Conectare";
			facebookInviteString = "Invită";
			facebookShareString = "Distribuie";
			
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + ": Deblocat!";
				gameOverString = mapNameStrings [mapNumber] + ": Pierdut!";
				victoryString = mapNameStrings [mapNumber] + ": Eliberat!";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "Maestru vânător";
				} else {
					unlockedString = "Mărește dificultatea!";
				}
				gameOverString = "New York: Pierdut!";
				victoryString = "New York: Eliberat!";
			}
			
			// Romanian shares the font in LocalizationFontTurkish with the other Latin-script
			// branches that swap fonts.
			GameOverButtonStyle.font = LocalizationFontTurkish;
			AdvanceButtonStyle.font = LocalizationFontTurkish;
			PauseStringStyle.font = LocalizationFontTurkish;
			ScoreStyle.font = LocalizationFontTurkish;
			HighScoreStyle.font = LocalizationFontTurkish;
			FacebookButtonGUIStyle.font = LocalizationFontTurkish;
			
			GameOverButtonStyle.fontStyle = FontStyle.Bold;
			AdvanceButtonStyle.fontStyle = FontStyle.Bold;
			PauseStringStyle.fontStyle = FontStyle.Bold;
			ScoreStyle.fontStyle = FontStyle.Bold;
			HighScoreStyle.fontStyle = FontStyle.Bold;
			FacebookButtonGUIStyle.fontStyle = FontStyle.Bold;
			
			// At width 1080: buttons 41, pause title 64, score (int)(51 × 0.5) = 25, and the
			// Facebook text takes the 0.55 factor, 32.
			float gameOverButtonFontSizeModifier = 0.7f;
			float pauseStringFontSizeModifier = 0.55f;
			float scoreStyleFontSizeModifier = 0.5f;
			
			GameOverButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			AdvanceButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * pauseStringFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * scoreStyleFontSizeModifier);
			HighScoreStyle.fontSize = (int)(highScoreFontSize * scoreStyleFontSizeModifier);
			FacebookButtonGUIStyle.fontSize = (int)(facebookButtonFontSize * pauseStringFontSizeModifier);
		} else if (languageOS == "Russian" || languageOS == "Belarusian" || languageOS == "Ukrainian") {
			// The same Russian strings serve Belarusian and Ukrainian system languages.
			mapNameStrings [0] = "Сан-Франциско";
			mapNameStrings [1] = "Лос-Анджелес";
			mapNameStrings [2] = "Феникс";
			mapNameStrings [3] = "Эль Пасо";
			mapNameStrings [4] = "Хьюстон";
			mapNameStrings [5] = "Новый Орлеан";
			mapNameStrings [6] = "Джексонвиль";
			mapNameStrings [7] = "Шарлотт";
			mapNameStrings [8] = "Вашингтон";
			mapNameStrings [9] = "Нью-Йорк";
			
			buttonMainMenuString = "Главное меню";
			buttonRestartString = "Заново";

			if (mapNumber < 9) {
				buttonNextCityString = mapNameStrings [mapNumber + 1];
			} else {
				buttonNextCityString = string.Empty;
			}

			buttonNightmareString = "Режим\nкошмара";
			buttonSuperString = "Режим Super Flex";

			buttonStringPlay = "Играть";
			
			reactionString = "Время реакции";
			precisionString = "Точность";
			comboString = "Макс. комбо";
			
			pauseString = "Охота остановлена!";
			loadingString = "Загрузка";
			
			facebookConnectString = "Привязать";
			facebookInviteString = "Пригласить";
			facebookShareString = "Поделиться";
			
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + ": Разблокировано!";
				gameOverString = mapNameStrings [mapNumber] + ": Потерян!";
				victoryString = mapNameStrings [mapNumber] + ": Завершен!";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "Профессиональный охотник";
				} else {
					unlockedString = "Повысьте сложность!";
				}
				gameOverString = "Нью-Йорк: Потерян!";
				victoryString = "Нью-Йорк: Завершен!";
			}
			
			GameOverButtonStyle.font = LocalizationFontGeneral;
			AdvanceButtonStyle.font = LocalizationFontGeneral;
			PauseStringStyle.font = LocalizationFontGeneral;
			ScoreStyle.font = LocalizationFontGeneral;
			HighScoreStyle.font = LocalizationFontGeneral;
			FacebookButtonGUIStyle.font = LocalizationFontGeneral;
			
			GameOverButtonStyle.fontStyle = FontStyle.Bold;
			AdvanceButtonStyle.fontStyle = FontStyle.Bold;
			PauseStringStyle.fontStyle = FontStyle.Bold;
			ScoreStyle.fontStyle = FontStyle.Bold;
			HighScoreStyle.fontStyle = FontStyle.Bold;
			FacebookButtonGUIStyle.fontStyle = FontStyle.Bold;
			
			// At width 1080: buttons (int)(59 × 0.64) = 37, pause title 59, score (int)(51 × 0.63)
			// = 32. The Facebook text uses the button factor.
			float gameOverButtonFontSizeModifier = 0.64f;
			float pauseStringFontSizeModifier = 0.5f;
			float scoreStyleFontSizeModifier = 0.63f;
			
			
			GameOverButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			AdvanceButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * pauseStringFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * scoreStyleFontSizeModifier);
			HighScoreStyle.fontSize = (int)(highScoreFontSize * scoreStyleFontSizeModifier);
			FacebookButtonGUIStyle.fontSize = (int)(facebookButtonFontSize * gameOverButtonFontSizeModifier);
		} else if (languageOS == "SerboCroatian") {
			
		} else if (languageOS == "Slovenian") {
			
		} else if (languageOS == "Spanish") {
			// Spanish renames New Orleans and New York, at indices 5 and 9, and then rebuilds the
			// next city label from them.
			mapNameStrings [5] = "Nueva Orleans";
			mapNameStrings [9] = "Nueva York";
			buttonMainMenuString = "Menú\nprincipal";
			buttonRestartString = "Reiniciar";

			if (mapNumber < 9) {
				buttonNextCityString = mapNameStrings [mapNumber + 1];
			} else {
				buttonNextCityString = string.Empty;
			}

			buttonNightmareString = "Modo\nPesadilla";
			buttonSuperString = "Modo\nSuper Flex";

			buttonStringPlay = "Jugar\nal juego";
			
			reactionString = "Tiempo de reacción";
			precisionString = "Precisión";
			comboString = "Combo";
			
			pauseString = "Cacería en pausa";
			loadingString = "Cargando";
			
			facebookConnectString = "Conectar";
			facebookInviteString = "Invitar";
			facebookShareString = "Compartir";
			
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + ": Desbloqueado";
				gameOverString = mapNameStrings [mapNumber] + ": Perdido";
				victoryString = mapNameStrings [mapNumber] + ": Despejado";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "Maestro Cazador";
				} else {
					unlockedString = "Prueba a aumentar la dificultad";
				}
				gameOverString = "Nueva York: Perdido";
				victoryString = "Nueva York: Despejado";
			}
			
			float facebookConnectButtonFontSizeModifier = 0.77f;
			float pauseStringFontSizeModifier = 0.85f;
			float scoreStyleFontSizeModifier = 0.93f;
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * scoreStyleFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * pauseStringFontSizeModifier);
			FacebookButtonGUIStyle.fontSize = (int)(facebookButtonFontSize * facebookConnectButtonFontSizeModifier);
		} else if (languageOS == "Swedish") {
			// Swedish keeps the English city names. Several button labels contain "\n" to split
			// them over two lines inside the fixed button width.
			buttonMainMenuString = "Huvudmeny";
			buttonRestartString = "Prova\nigen";
			buttonNightmareString = "Mardröms-\nläge";
			buttonSuperString = "Super\nFlex-läge";

			buttonStringPlay = "Spela\nspelet";
			
			reactionString = "Reaktionstid";
			precisionString = "Träffsäkerhet";
			comboString = "Högsta kombo";
			
			pauseString = "Jakt pausad!";
			loadingString = "Laddar";
			
			facebookConnectString = "Anslut";
			facebookInviteString = "Bjud in";
			facebookShareString = "Dela";
			
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + ": Upplåst!";
				gameOverString = mapNameStrings [mapNumber] + ": Förlorat!";
				victoryString = mapNameStrings [mapNumber] + ": Avklarat!";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "Mästerjägare";
				} else {
					unlockedString = "Öka svårighetsgraden!";
				}
				gameOverString = "New York: Förlorat!";
				victoryString = "New York: Avklarat!";
			}
			
			GameOverButtonStyle.font = LocalizationFontTurkish;
			AdvanceButtonStyle.font = LocalizationFontTurkish;
			PauseStringStyle.font = LocalizationFontTurkish;
			ScoreStyle.font = LocalizationFontTurkish;
			HighScoreStyle.font = LocalizationFontTurkish;
			FacebookButtonGUIStyle.font = LocalizationFontTurkish;
			
			GameOverButtonStyle.fontStyle = FontStyle.Bold;
			AdvanceButtonStyle.fontStyle = FontStyle.Bold;
			PauseStringStyle.fontStyle = FontStyle.Bold;
			ScoreStyle.fontStyle = FontStyle.Bold;
			HighScoreStyle.fontStyle = FontStyle.Bold;
			FacebookButtonGUIStyle.fontStyle = FontStyle.Bold;
			
			float gameOverButtonFontSizeModifier = 0.66f;
			float pauseStringFontSizeModifier = 0.6f;
			float scoreStyleFontSizeModifier = 0.49f;
			float facebookButtonFontSizeModifier = 0.54f;
			
			GameOverButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			AdvanceButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * scoreStyleFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * facebookButtonFontSizeModifier);
			HighScoreStyle.fontSize = (int)(highScoreFontSize * facebookButtonFontSizeModifier);
			FacebookButtonGUIStyle.fontSize = (int)(facebookButtonFontSize * gameOverButtonFontSizeModifier);
		} else if (languageOS == "Thai") {
			// Thai renames all cities and switches to the font held in LocalizationFontTurkish.
			mapNameStrings [0] = "ซาน ฟรานซิสโก";
			mapNameStrings [1] = "ลอส แองเจลิส";
			mapNameStrings [2] = "ฟินิกซ์";
			mapNameStrings [3] = "เอล ปาโซ่";
			mapNameStrings [4] = "ฮุสตัน";
			mapNameStrings [5] = "นิวออร์ลีน";
			mapNameStrings [6] = "แจ็คสันวิล";
			mapNameStrings [7] = "ชาร์ลอต";
			mapNameStrings [8] = "วอชิงตัน";
			mapNameStrings [9] = "นิวยอร์ก";
			
			buttonMainMenuString = "เมนูหลัก";
			buttonRestartString = "เริ่มใหม่";

			if (mapNumber < 9) {
				buttonNextCityString = mapNameStrings [mapNumber + 1];
			} else {
				buttonNextCityString = string.Empty;
			}

			buttonNightmareString = "โหมดฝันร้าย";
			buttonSuperString = "โหมด Super\nFlex";

			buttonStringPlay = "เล่นเกมส์";
			
			reactionString = "เวลาตอบรับ";
			precisionString = "ความแม่นยำ";
			comboString = "คอมโบสูงสุด";
			
			pauseString = "หยุดการล่าแล้ว";
			loadingString = "กำลังโหลด";
			
			facebookConnectString = "เชี่อมต่อ";
			facebookInviteString = "เชิญ";
			facebookShareString = "แชร์";
			
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + ": ปลดล็อกแล้ว";
				gameOverString = mapNameStrings [mapNumber] + ": แพ้แล้ว";
				victoryString = mapNameStrings [mapNumber] + ": เคลียร์แล้ว";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "นักล่ามืออาชีพ";
				} else {
					unlockedString = "เพิ่มความยาก";
				}
				gameOverString = "นิวยอร์ก: แพ้แล้ว";
				victoryString = "นิวยอร์ก: เคลียร์แล้ว";
			}
			
			GameOverButtonStyle.font = LocalizationFontTurkish;
			AdvanceButtonStyle.font = LocalizationFontTurkish;
			PauseStringStyle.font = LocalizationFontTurkish;
			ScoreStyle.font = LocalizationFontTurkish;
			HighScoreStyle.font = LocalizationFontTurkish;
			FacebookButtonGUIStyle.font = LocalizationFontTurkish;
			
			GameOverButtonStyle.fontStyle = FontStyle.Bold;
			AdvanceButtonStyle.fontStyle = FontStyle.Bold;
			PauseStringStyle.fontStyle = FontStyle.Bold;
			ScoreStyle.fontStyle = FontStyle.Bold;
			HighScoreStyle.fontStyle = FontStyle.Bold;
			FacebookButtonGUIStyle.fontStyle = FontStyle.Bold;
			
			// Same factors as Arabic and Korean: 0.76 for buttons, score and Facebook, and 0.6 for
			// the pause title.
			float gameOverButtonFontSizeModifier = 0.76f;
			float pauseStringFontSizeModifier = 0.6f;
			float scoreStyleFontSizeModifier = 0.76f;
			
			GameOverButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			AdvanceButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * pauseStringFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * scoreStyleFontSizeModifier);
			HighScoreStyle.fontSize = (int)(highScoreFontSize * scoreStyleFontSizeModifier);
			FacebookButtonGUIStyle.fontSize = (int)(facebookButtonFontSize * gameOverButtonFontSizeModifier);
		} else if (languageOS == "Turkish") {
			// Turkish keeps the English city names. Its fonts come from LocalizationFontTurkish.
			buttonMainMenuString = "Ana Menü";
			buttonRestartString = "Tekrar\nBaşlat";
			buttonNightmareString = "Kabus\nModu";
			buttonSuperString = "Super Flex\nModu";

			buttonStringPlay = "Oyunu\noyna";
			
			reactionString = "Tepki Süresi";
			precisionString = "İsabet";
			comboString = "En Yüksek Kombo";
			
			pauseString = "Av durduruldu";
			loadingString = "Yükleniyor";
			
			facebookConnectString = "Bağlan";
			facebookInviteString = "Davet Et";
			facebookShareString = "Paylaş";
			
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + ": Açıldı!";
				gameOverString = mapNameStrings [mapNumber] + ": Kaybedildi";
				victoryString = mapNameStrings [mapNumber] + ": Temizlendi";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "Usta Avcı";
				} else {
					unlockedString = "Zorluğu Yükselt!";
				}
				gameOverString = "New York: Kaybedildi";
				victoryString = "New York: Temizlendi";
			}
			
			GameOverButtonStyle.font = LocalizationFontTurkish;
			AdvanceButtonStyle.font = LocalizationFontTurkish;
			PauseStringStyle.font = LocalizationFontTurkish;
			ScoreStyle.font = LocalizationFontTurkish;
			HighScoreStyle.font = LocalizationFontTurkish;
			FacebookButtonGUIStyle.font = LocalizationFontTurkish;
			
			GameOverButtonStyle.fontStyle = FontStyle.Bold;
			AdvanceButtonStyle.fontStyle = FontStyle.Bold;
			PauseStringStyle.fontStyle = FontStyle.Bold;
			ScoreStyle.fontStyle = FontStyle.Bold;
			HighScoreStyle.fontStyle = FontStyle.Bold;
			FacebookButtonGUIStyle.fontStyle = FontStyle.Bold;
			
			float gameOverButtonFontSizeModifier = 0.66f;
			float pauseStringFontSizeModifier = 0.6f;
			float scoreStyleFontSizeModifier = 0.56f;
			float facebookButtonFontSizeModifier = 0.59f;
			
			GameOverButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			AdvanceButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * scoreStyleFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * facebookButtonFontSizeModifier);
			HighScoreStyle.fontSize = (int)(highScoreFontSize * facebookButtonFontSizeModifier);
			FacebookButtonGUIStyle.fontSize = (int)(facebookButtonFontSize * gameOverButtonFontSizeModifier);
		} else if (languageOS == "Vietnamese") {
			// Vietnamese keeps the English city names and uses the general localization font.
			buttonMainMenuString = "Menu chỉnh";
			buttonRestartString = "Khởi động\nlại";
			buttonNightmareString = "Chế độ\nẢc mộng";
			buttonSuperString = "Chế độ\nSuper Flex";

			buttonStringPlay = "Chơi Trò\nchơi";
			
			reactionString = "Thời gian phản hứng";
			precisionString = "Độ chỉnh xảc";
			comboString = "Thưởng cao nhất";
			
			pauseString = "Ngừng Đi săn!";
			loadingString = "Đang mở";
			
			facebookConnectString = "Kết nối";
			facebookInviteString = "Mời bạn";
			facebookShareString = "Chia sẻ";
			
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + ": Mở khỏa!";
				gameOverString = mapNameStrings [mapNumber] + ": Đã mất!";
				victoryString = mapNameStrings [mapNumber] + ": Xỏa sạch!";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "Thợ săn Bậc thầy";
				} else {
					unlockedString = "Tăng độ khỏ!";
				}
				gameOverString = "New York: Đă mất!";
				victoryString = "New York: Xỏa sạch!";
			}
			
			GameOverButtonStyle.font = LocalizationFontGeneral;
			AdvanceButtonStyle.font = LocalizationFontGeneral;
			PauseStringStyle.font = LocalizationFontGeneral;
			ScoreStyle.font = LocalizationFontGeneral;
			HighScoreStyle.font = LocalizationFontGeneral;
			FacebookButtonGUIStyle.font = LocalizationFontGeneral;
			
			GameOverButtonStyle.fontStyle = FontStyle.Bold;
			AdvanceButtonStyle.fontStyle = FontStyle.Bold;
			PauseStringStyle.fontStyle = FontStyle.Bold;
			ScoreStyle.fontStyle = FontStyle.Bold;
			HighScoreStyle.fontStyle = FontStyle.Bold;
			FacebookButtonGUIStyle.fontStyle = FontStyle.Bold;
			
			float gameOverButtonFontSizeModifier = 0.76f;
			float pauseStringFontSizeModifier = 0.6f;
			// At width 1080 the score becomes (int)(51 × 0.86) = 43. Buttons and Facebook are 44
			// and the pause title 70.
			float scoreStyleFontSizeModifier = 0.86f;
			
			GameOverButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			AdvanceButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * pauseStringFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * scoreStyleFontSizeModifier);
			HighScoreStyle.fontSize = (int)(highScoreFontSize * scoreStyleFontSizeModifier);
			FacebookButtonGUIStyle.fontSize = (int)(facebookButtonFontSize * gameOverButtonFontSizeModifier);
		} else if (languageOS == "Hungarian") {
			// Hungarian keeps the English city names. The high score and score share the 0.65
			// factor below.
			buttonMainMenuString = "Menü";
			buttonRestartString = "Újrakezdés";
			buttonNightmareString = "Rémálom Fokozat";
			buttonSuperString = "Super Flex\nFokozat";
			buttonStringPlay = "Folytatás";
			
			reactionString = "Reakcióidő";
			precisionString = "Pontosság";
			comboString = "Legjobb Kombó";
			
			pauseString = "Vadászat felfüggesztve!";
			loadingString = "Töltés";
			
			facebookConnectString = "Kapcsolat";
			facebookInviteString = "Meghívás";
			facebookShareString = "Megosztás";
			
			if (mapNumber < 9) {
				unlockedString = mapNameStrings [mapNumber + 1] + " Megnyílt!";
				gameOverString = mapNameStrings [mapNumber] + " Elbukva!";
				victoryString = mapNameStrings [mapNumber] + " Tiszta!";
			} else {
				if (store.GetIntVariable ((int)StoreScript.ELVariables.gameDifficulty) == 2) {
					unlockedString = "Zombivadász Mester!";
				} else {
					unlockedString = "Játssz nehezebb fokozaton!";
				}
				gameOverString = "New York Elveszett!";
				victoryString = "New York Kitakarítva!";
			}
			
			GameOverButtonStyle.font = LocalizationFontTurkish;
			AdvanceButtonStyle.font = LocalizationFontTurkish;
			PauseStringStyle.font = LocalizationFontTurkish;
			ScoreStyle.font = LocalizationFontTurkish;
			HighScoreStyle.font = LocalizationFontTurkish;
			FacebookButtonGUIStyle.font = LocalizationFontTurkish;
			
			GameOverButtonStyle.fontStyle = FontStyle.Bold;
			AdvanceButtonStyle.fontStyle = FontStyle.Bold;
			PauseStringStyle.fontStyle = FontStyle.Bold;
			ScoreStyle.fontStyle = FontStyle.Bold;
			HighScoreStyle.fontStyle = FontStyle.Bold;
			FacebookButtonGUIStyle.fontStyle = FontStyle.Bold;
			
			float gameOverButtonFontSizeModifier = 0.66f;
			float pauseStringFontSizeModifier = 0.6f;
			float scoreStyleFontSizeModifier = 0.56f;
			// This separate factor lets the score lines differ from the pause title, which takes
			// the 0.56 factor.
			float scoreHighStyleFontSizeModifier = 0.65f;
			float facebookButtonFontSizeModifier = 0.6f;
			
			GameOverButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			AdvanceButtonStyle.fontSize = (int)(gameOverButtonFontSize * gameOverButtonFontSizeModifier);
			PauseStringStyle.fontSize = (int)(pauseStringFontSize * scoreStyleFontSizeModifier);
			ScoreStyle.fontSize = (int)(scoreStyleFontSize * scoreHighStyleFontSizeModifier);
			HighScoreStyle.fontSize = (int)(highScoreFontSize * scoreHighStyleFontSizeModifier);
			FacebookButtonGUIStyle.fontSize = (int)(facebookButtonFontSize * facebookButtonFontSizeModifier);
		}
	}
	
	// Use this for initialization
	void Start()
	{
		// Time.timeScale is global and survives Application.LoadLevel. The restart, advance and
		// menu buttons load scenes while the game is paused at 0, so the new round must set it
		// back to 1.
		Time.timeScale = 1f;
		pauseFlipFlop = false;
		gameOver = false;
		loadingMenu = false;
		gameOverFontSize = GameOverButtonStyle.fontSize;
		victory = false;
		justUnlocked = false;
		isConnected = false;
		isShared = false;
		// First connectivity check. Update and OnGUI refresh IsConnected later.
		IsConnected = CheckNetConnection ();

		// The store supplies the x and y fractions for the large menu buttons.
		MenuButtonPositions = store.GetPlayButtonPositions ();
		MenuButtonPositionX = MenuButtonPositions[0];
		MenuButtonPositionY = MenuButtonPositions [1];

		// Hidden at round start. The pause button shows it again and the resume buttons hide it.
		store.HideAdmobBanner ();

		// Resting x is 0, the slide starts one screen width to the right, and
		// resultTextPositionOutsideLeft works out to −Screen.width.
		resultTextPosition = Screen.width * 0.0f;
		resultTextPositionOutside = Screen.width * 1f;
		resultTextPositionOutsideLeft = Screen.width - Screen.width * 2f;

		// Starting at 1 puts the first Lerp result at resultTextPositionOutside, off the right
		// edge.
		resultTextInterpolationT = 1f;
	}

	// Update is called once per frame
	void Update()
	{
		// The slide steps by a fixed 0.025 per frame, not by Time.deltaTime, so it still advances
		// while pausePause holds timeScale at 0. From 1 to 0 takes about 40 frames, with the title
		// at 0.5 × width after about 20 frames.
		if (gameOver && resultTextInterpolating) {
			resultTextInterpolationT -= 0.025f;
			resultTextPositionCurrent = Mathf.Lerp (resultTextPosition, resultTextPositionOutside, resultTextInterpolationT);
			resultStringShown = true;
			if (resultTextInterpolationT <= 0.0f) {
				resultTextInterpolating = false;
				// The title sound plays once, when the slide reaches its resting x.
				bossTitleSound.PlaySound ();
			}
		} else if (gameOver && !resultTextInterpolatingLeftDone && !resultTextInterpolatingLeft) {
			resultTextPositionInCounter += 1;
			if (resultTextPositionInCounter > 60) {
				scoreObject.AllowNewHighScore();
				gameOverResultDone = true;
				resultStringShown = false;
			}
		}

		// Runs once after the Main Menu button. It sets loadingMenu so OnGUI stops offering
		// buttons, shows an interstitial only on Android while connected, and then loads build
		// index 0.
		if (advertisementInitialized && !advertisementStarted) {
			advertisementStarted = true;
			loadingMenu = true;
			// After GameOver, IsConnected was already refreshed there, so the lookup is repeated
			// only when leaving from the pause screen.
			if (!gameOver) {
				IsConnected = CheckNetConnection();
			}

			if (Application.platform == RuntimePlatform.Android && IsConnected) {
				
				store.ShowInterstitial ();
				
			}
			


			// Load menu
			if (victory && mapNumber < 9) {
				// A win on maps 0 to 8 also moves the stored selection to the next city before
				// leaving, so the menu opens on the map just unlocked.
				store.SetIntVariable ((int)StoreScript.ELVariables.mapSelected, mapNumber + 1);	
			}
			// Loads build index 0. The restart and advance buttons load index 1 instead.
			Application.LoadLevel (0);
		}
	}
	
	/// <summary>
	/// Called by Unity several times per frame, once per GUI event, so the frame counter below
	/// counts GUI events rather than frames. Drawing order matters: the sliding title and
	/// interstitial steps come first, then GUI.enabled is set, then the pause or result buttons and
	/// the settings row.
	/// </summary>
	void OnGUI()
	{
		// Sets the layering of this OnGUI relative to other scripts' GUI.
		GUI.depth = 2;
		
		// While resultStringShown is true, from the slide until the hold ends, the lost or cleared
		// title is drawn at the moving x. After that the fixed title in the result branch below
		// takes over.
		if (gameOver && !victory && resultStringShown) {
			GUI.Button(new Rect(resultTextPositionCurrent, Screen.height * 0.12f, Screen.width, Screen.width * 0.11f), gameOverString, PauseStringStyle); // "GAME OVER"
		} else if (gameOver && victory && resultStringShown) {
			GUI.Button(new Rect(resultTextPositionCurrent, Screen.height * 0.12f, Screen.width, Screen.width * 0.11f), victoryString, PauseStringStyle); // "YOU WIN"
		} 

		// After the result is shown, counts GUI events from 0 to 30. At exactly 30, a connected
		// device hides the banner and shows an interstitial once. The next event below 100 ends
		// the sequence and lets the score display stop hiding.
		if (gameOverResultDone && gameOverAdInit && gameOverAdFrameCounter < 30) {
			gameOverAdFrameCounter += 1;
		}
		else if (gameOverResultDone && gameOverAdInit && gameOverAdFrameCounter == 30) {
			
			// IsConnected here was last refreshed by GameOver or by the settings row below, and
			// that row also runs once the result is done.
			if (IsConnected) {
				store.HideAdmobBanner ();
				store.ShowInterstitial ();
			}
			
			gameOverAdFrameCounter += 1;
		}
		else if (gameOverResultDone && gameOverAdInit && gameOverAdFrameCounter < 100) {
			// Reached only once the counter is past 30. Clearing gameOverAdInit stops the three
			// branches from running again.
			gameOverAdInit = false;
			gameOverAdDone = true;
			scoreObject.NoMoreHiding ();
		}

		
		// Disables every GUI control drawn after this point while the interstitial sequence is
		// still counting, so the result buttons show but cannot be pressed.
		if (gameOverResultDone && gameOver && !gameOverAdDone) {
			GUI.enabled = false;
		}

		
		// Before GameOver, this is the pause toggle and pause menu. After it, only the result
		// layout below is drawn.
		if (!gameOver) { // GAME PAUSED
			if (!pauseFlipFlop) { // Game still running
				// The pause button freezes the scene, plays the click, shows the banner and sets
				// pauseFlipFlop, in the same order as PauseHack.
				if (GUI.Button(new Rect(Screen.width * PauseButtonPositionX, Screen.height * PauseButtonPositionY, Screen.width * 0.09f, Screen.width * 0.09f), string.Empty, PauseButtonGUIStyle)) {
					swooshObject.RegisterHit();
					PlayClickSound();
					pausePause();
					// The banner is shown only during pause, and the resume buttons hide it again.
					store.ShowAdmobBanner();
					pauseFlipFlop = true;
				}
			} else { // if Pause
				// Once the menu return has started, the resume buttons are no longer offered, so
				// the player cannot unfreeze a scene that is about to be replaced.
				if (!loadingMenu) {
					if (GUI.Button(new Rect(Screen.width * PauseButtonPositionX, Screen.height * PauseButtonPositionY, Screen.width * 0.09f, Screen.width * 0.09f), string.Empty, PlayButtonGUIStyle)) {
						swooshObject.RegisterHit();
						PlayClickSound();
						pauseResume();
						store.HideAdmobBanner();
						pauseFlipFlop = false;
					}
						
					// A second way to resume, placed in the same slot as the advance button of the
					// result screen, at 0.66 of the menu y.
					if (GUI.Button(new Rect(Screen.width * MenuButtonPositionX, Screen.height * MenuButtonPositionY * 0.66f, Screen.width * 0.28f, Screen.width * 0.145f), buttonStringPlay, GameOverButtonStyle)) {
						swooshObject.RegisterHit();
						PlayClickSound();
						pauseResume();
						store.HideAdmobBanner();
						pauseFlipFlop = false; 
					}
				}
			}
			
			// The pause title, menu buttons and statistics appear only while paused. Their buttons
			// are drawn before the settings row.
			if(pauseFlipFlop) {
				GUI.Button(new Rect(0, Screen.height * 0.12f, Screen.width, Screen.width * 0.11f), pauseString, PauseStringStyle);
				MainMenuButton();
				ShowStatistics();
			}
		} else { // GAME OVER
			// Result buttons and statistics wait for the slide and hold to finish in Update.
			if (gameOverResultDone) {
				if (victory) 
				{
					GUI.Button(new Rect(0, Screen.height * 0.12f, Screen.width, Screen.width * 0.11f), victoryString, PauseStringStyle);
					// The unlock line appears only when GameOver was called with unlocked true. It
					// uses the high score style just below the title.
					if(justUnlocked) {
						GUI.Button (new Rect (0, Screen.height * 0.22f, Screen.width, Screen.width * 0.06f), unlockedString, HighScoreStyle);
					}
					MainMenuButton (); 
					ShowStatistics ();
				} else {
					GUI.Button(new Rect(0, Screen.height * 0.12f, Screen.width, Screen.width * 0.11f), gameOverString, PauseStringStyle);
					MainMenuButton();
					ShowStatistics();
				}
			}

		}
		
		// The settings and social row shows while paused or once the result is done.
		if (pauseFlipFlop || (gameOver && gameOverResultDone)) {
			
			// The click is played before SoundMuted is set to 1, so pressing mute still produces
			// one click.
			if(!soundMuteFlipFlop) { // sound unMuted
				if(GUI.Button (new Rect(smallButtonFirstPositionX, smallButtonPositionY, smallButtonSize, smallButtonSize), string.Empty, soundUnmutedButtonGUIStyle))
				{
					PlayClickSound();
					PlayerPrefs.SetInt("SoundMuted", 1);
					soundMuteFlipFlop = true;
				}
			} else { // sound Muted
				if(GUI.Button (new Rect(smallButtonFirstPositionX, smallButtonPositionY, smallButtonSize, smallButtonSize), string.Empty, soundMutedButtonGUIStyle))
				{
					// The key is cleared before PlayClickSound runs, because PlayClickSound reads
					// the preference and would otherwise stay silent.
					PlayerPrefs.SetInt("SoundMuted", 0);
					PlayClickSound();
					soundMuteFlipFlop = false;
				}
			}
			
			if(!musicMuteFlipFlop) { // music unMuted
				// Music state is stored in PlayerPrefs and also applied at once through the
				// Background object. Clicks here depend only on the sound setting.
				if(GUI.Button (new Rect(smallButtonFirstPositionX * 2, smallButtonPositionY, smallButtonSize, smallButtonSize), string.Empty, musicUnmutedButtonGUIStyle))
				{
					PlayClickSound();
					PlayerPrefs.SetInt("MusicMuted", 1);
					back.MusicOff();
					musicMuteFlipFlop = true;
				}
			} else {  // music Muted
				if(GUI.Button (new Rect(smallButtonFirstPositionX * 2, smallButtonPositionY, smallButtonSize, smallButtonSize), string.Empty, musicMutedButtonGUIStyle))
				{
					PlayClickSound();
					PlayerPrefs.SetInt("MusicMuted", 0);
					back.MusicOn();
					musicMuteFlipFlop = false;
				}
			}

			// Achievements and leaderboards each call RetryLogin before opening Unity's Social UI.
			if(GUI.Button (new Rect(smallButtonFirstPositionX*3, smallButtonPositionY, smallButtonSize, smallButtonSize), string.Empty, AchievementButtonGUIStyle)) {
				PlayClickSound();
				saveSystemGPG.RetryLogin();
				Social.ShowAchievementsUI();
			}

			if(GUI.Button (new Rect(smallButtonFirstPositionX*4, smallButtonPositionY, smallButtonSize, smallButtonSize), string.Empty, LeaderboardButtonGUIStyle)) {
				PlayClickSound();
				saveSystemGPG.RetryLogin();
				Social.ShowLeaderboardUI();
			}

			// Facebook buttons are hidden once the menu return has started. While they can show,
			// every GUI event repeats the blocking connectivity check.
			if (!loadingMenu) {
				IsConnected = CheckNetConnection();

				// When connected, the button reads invite if already logged in and connect if not.
				// It shows no button when offline.
				if (IsConnected && FB.IsLoggedIn) {
					if(GUI.Button (new Rect(Screen.width * FacebookButtonPositionX, Screen.height * FacebookButtonPositionY, smallButtonSize*4f, smallButtonSize), facebookInviteString, FacebookButtonGUIStyle)) {
						PlayClickSound();
						fbHandler.InviteFriends();
					}
				} else if (IsConnected && !FB.IsLoggedIn) {
					if(GUI.Button (new Rect(Screen.width * FacebookButtonPositionX, Screen.height * FacebookButtonPositionY, smallButtonSize*4f, smallButtonSize), facebookConnectString, FacebookButtonGUIStyle)) {
						PlayClickSound();
						// The result arrives later in LoginCallback, which hands a successful
						// login to fbHandler.
						FB.Login("email,publish_actions", LoginCallback);
					}

				}
			}
		}
}

	/// <summary>
	/// Unity calls this when the application loses or regains focus on mobile. With no pause flag,
	/// every call freezes the hunt unless the round has ended. Unlike the pause button, it does not
	/// show the banner or play a click.
	/// </summary>
	void OnApplicationPause()
	{
		if (!gameOver) {
			pausePause ();
			pauseFlipFlop = true;
		}
	}

	/// <summary>
	/// Entry point from gameplay to end the round. won picks the win or loss sound and the title,
	/// and unlocked adds the unlock line. The method freezes the scene, starts the title slide,
	/// collects the values to share, arms the interstitial sequence and saves. Update and OnGUI
	/// then run the rest of the result flow.
	/// </summary>
	public void GameOver(bool won, bool unlocked)
	{
		if (won) {
			victory = true;
			winSound.PlaySound ();

			// A win resets the scale of every boss, target and trap found in Awake, as well as the
			// health target. Targets use the silent reset.
			foreach (TargetBoss boss in bossObjects) {
				boss.ResetScale ();
			}
			foreach (Target target in targetObjects) {
				target.ResetScaleSilent ();
			}
			foreach (TargetTrap trap in trapObjects) {
				trap.ResetScale ();
			}
			targetHealthObject.ResetScale ();
			
		} else {
			loseSound.PlaySound ();
		}
		if (unlocked) {
			justUnlocked = true;
		} else {
			
		}
		
		// gameOver and resultTextInterpolating must both be true for Update to start the slide on
		// the next frame.
		gameOver = true;
		resultTextInterpolating = true;
		// Freezes time and the gameplay objects. The result animations still run because they step
		// per frame.
		pausePause();
		// The returned array replaces the placeholder. Index 0 and index 4 feed the share text.
		scoresToPost = scoreObject.CheckHighScore ();
		gameOverAdInit = true;
		isConnected = CheckNetConnection ();
		IsConnected = CheckNetConnection ();
		// Saving runs after the result values are gathered.
		saveSystemGPG.SaveTheGameAfterResult();
	}

	/// <summary>
	/// Draws the Main Menu and Restart buttons, the advance button after a win, and the share
	/// button on the result screen. Its vertical slots are MenuButtonPositionY scaled by 1, 0.83
	/// and 0.66, at a width of 0.28 and a height of 0.145 of the screen width.
	/// </summary>
	void MainMenuButton()
	{
		if (!loadingMenu) {
			
			// Only raises advertisementInitialized. Update does the interstitial and the scene
			// change on the next frame, outside the GUI pass.
			if (GUI.Button (new Rect (Screen.width * MenuButtonPositionX, Screen.height * MenuButtonPositionY, Screen.width * 0.28f, Screen.width * 0.145f), buttonMainMenuString, GameOverButtonStyle)) {
				advertisementInitialized = true;
			}

			// Restart hides the banner and reloads build index 1 directly, without an
			// interstitial.
			if (GUI.Button (new Rect (Screen.width * MenuButtonPositionX, Screen.height * MenuButtonPositionY * 0.83f, Screen.width * 0.28f, Screen.width * 0.145f), buttonRestartString, GameOverButtonStyle)) {
				store.HideAdmobBanner();
				Application.LoadLevel (1);
			}
			
			// After a win on maps 0 to 8, the button goes to the next city.
			if (victory) {
				if(mapNumber < 9) {
					if (GUI.Button (new Rect (Screen.width * MenuButtonPositionX, Screen.height * MenuButtonPositionY * 0.66f, Screen.width * 0.28f, Screen.width * 0.145f), buttonNextCityString, AdvanceButtonStyle)) {
						store.HideAdmobBanner();
						store.SetIntVariable((int)StoreScript.ELVariables.mapSelected,mapNumber+1);
						Application.LoadLevel(1);
					}
				} else if(modeNumber == 0) {
					// On the last map, difficulty 0 offers a restart from map 0 at difficulty 1,
					// and difficulty 1 offers map 0 at difficulty 2. At difficulty 2 no advance
					// button is drawn.
					if (GUI.Button (new Rect (Screen.width * MenuButtonPositionX, Screen.height * MenuButtonPositionY * 0.66f, Screen.width * 0.28f, Screen.width * 0.145f), buttonNightmareString, AdvanceButtonStyle)) {
						store.HideAdmobBanner();
						store.SetIntVariable((int)StoreScript.ELVariables.mapSelected,0);
						store.SetIntVariable((int)StoreScript.ELVariables.gameDifficulty,1);
						Application.LoadLevel(1);
					}
				} else if(modeNumber == 1) {
					if (GUI.Button (new Rect (Screen.width * MenuButtonPositionX, Screen.height * MenuButtonPositionY * 0.66f, Screen.width * 0.28f, Screen.width * 0.145f), buttonSuperString, AdvanceButtonStyle)) {
						store.HideAdmobBanner();
						store.SetIntVariable((int)StoreScript.ELVariables.mapSelected,0);
						store.SetIntVariable((int)StoreScript.ELVariables.gameDifficulty,2);
						Application.LoadLevel(1);
					}
				}
				
			}

			// The share button appears only on the result screen, when connected and logged in.
			// Each GUI event repeats the connectivity lookup.
			if (gameOver && gameOverResultDone) {
				isConnected = CheckNetConnection();
				if(isConnected && FB.IsLoggedIn) {
					if(GUI.Button (new Rect(Screen.width * 0.0925f, Screen.height * FacebookButtonPositionY, smallButtonSize*4f, smallButtonSize), facebookShareString, FacebookButtonGUIStyle)) {
						PlayClickSound();
						
						string statusString;
						// English defaults for the post. A language with no branch, or an empty
						// one, shares these. captionStringMapName starts as the current city in
						// the already localized array.
						string zombieString = "Zombies ate me at the first day...";
						string statusString1 = "I survived "+scoresToPost[4]+" day and scored "+scoresToPost[0]+" points.";
						string statusString2 = "I survived "+scoresToPost[4]+" days and scored "+scoresToPost[0]+" points.";
						string captionStringDefault = "American Zombie Hunter";
						string captionStringMapName = mapNameStrings [mapNumber];
						string languageOS = Application.systemLanguage.ToString();
						
						// Chooses the post text from the same system language names as Awake. Each
						// branch sets a first-day line, a singular form and a plural form, with
						// the days from index 4 and the points from index 0.
						if (languageOS == "Afrikaans") {
							
						} else if (languageOS == "Arabic") {
							// The Arabic pieces are reversed separately and joined in reverse
							// order around the numbers, matching the Arabic label assembly in
							// Awake.
							zombieString = ReverseString("فتك بي الزومبي من اليوم الأول...");
							statusString1 = ReverseString(" نقطة.")+scoresToPost[4]+ReverseString(" يوم و حصلت على ")+scoresToPost[0]+ReverseString("بقيت على قيد الحياة ل");
							statusString2 = ReverseString(" نقطة.")+scoresToPost[4]+ReverseString(" يوما و حصلت على ")+scoresToPost[0]+ReverseString("بقيت على قيد الحياة ل");
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "Catalan") {
							
						} else if (languageOS == "Chinese" || languageOS == "ChineseSimplified") {
							zombieString = "僵尸在第一天吃了我...";
							statusString1 = "我存活了"+scoresToPost[4]+"天並且得到"+scoresToPost[0]+"分";
							statusString2 = "我存活了"+scoresToPost[4]+"天并且得到"+scoresToPost[0]+"分";
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "ChineseTraditional") {
							zombieString = "僵尸在第一天吃了我...";
							statusString1 = "我存活了"+scoresToPost[4]+"天并且得到"+scoresToPost[0]+"分";
							statusString2 = "我存活了"+scoresToPost[4]+"天並且得到"+scoresToPost[0]+"分";
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "Czech" || languageOS == "Slovak") {
							zombieString = "Zombies mě snědly první den…";
							statusString1 = "Přežil jsem "+scoresToPost[4]+" den a nasbíral "+scoresToPost[0]+" bodů.";
							statusString2 = "Přežil jsem "+scoresToPost[4]+" dnů a nasbíral "+scoresToPost[0]+" bodů.";
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "Danish") {
							
						} else if (languageOS == "Dutch") {
							zombieString = "Zombies aten mij op tijdens de eerste dag...";
							statusString1 = "! "+scoresToPost[4]+" dag overleefd en "+scoresToPost[0]+" punten gescoord.";
							statusString2 = "! "+scoresToPost[4]+" dagen overleefd en "+scoresToPost[0]+" punten gescoord.";
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "Estonian") {
							
						} else if (languageOS == "Finnish") {
							
						} else if (languageOS == "French") {
							zombieString = "Les Zombies m'ont mangé dès le premier jour...";
							statusString1 = "J'ai survécu un jour et j'ai marqué "+scoresToPost[0]+" points.";
							statusString2 = "J'ai survécu "+scoresToPost[4]+" jours et j'ai marqué "+scoresToPost[0]+" points.";
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "German") {
							zombieString = "Zombies haben mich am ersten Tag gefressen...";
							statusString1 = "Ich habe "+scoresToPost[4]+" Tag überlebt und "+scoresToPost[0]+" Punkte gesammelt.";
							statusString2 = "Ich habe "+scoresToPost[4]+" Tage überlebt und "+scoresToPost[0]+" Punkte gesammelt.";
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "Greek") {
							zombieString = "Τα ζόμπι με έφαγαν την πρώτη μέρα...";
							statusString1 = "Επιβίωσα "+scoresToPost[4]+" μέρα και σκόραρα "+scoresToPost[0]+" πόντους.";
							statusString2 = "Επιβίωσα "+scoresToPost[4]+" μέρες και σκόραρα "+scoresToPost[0]+" πόντους.";
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "Hebrew") {
							
						} else if (languageOS == "Indonesian") {
							zombieString = "Para zombie memakanku pada hari pertama..";
							statusString1 = "Aku bertahan "+scoresToPost[4]+" hari dan memiliki skor "+scoresToPost[0]+" poin.";
							statusString2 = "Aku bertahan "+scoresToPost[4]+" hari dan memiliki skor "+scoresToPost[0]+" poin.";
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "Italian") {
							zombieString = "Gli zombie mi hanno mangiato il primo giorno...";
							statusString1 = "Sono sopravvissuto "+scoresToPost[4]+" giorno e ho fatto "+scoresToPost[0]+" punti.";
							statusString2 = "Sono sopravvissuto "+scoresToPost[4]+" giorni e ho fatto "+scoresToPost[0]+" punti.";
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "Japanese") {
							zombieString = "初日にゾンビの食事となってしまった";
							statusString1 = ""+scoresToPost[4]+"日サバイバルし、"+scoresToPost[0]+"ポイントを獲得";
							statusString2 = ""+scoresToPost[4]+"日サバイバルし、"+scoresToPost[0]+"ポイントを獲得";
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "Korean") {
							zombieString = "좀비가 첫째 날 당신을 먹어버렸습니다";
							statusString1 = "" + scoresToPost[4] + " 일 동안 생존하였고 " + scoresToPost[0] + " 점을 득점했습니다.";
							statusString2 = "" + scoresToPost[4] + " 일 동안 생존하였고 " + scoresToPost[0] + " 점을 득점했습니다.";
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "Latvian") {
							
						} else if (languageOS == "Lithuanian") {
							
						} else if (languageOS == "Norwegian") {
							
						} else if (languageOS == "Polish") {
							zombieString = "Zombie zjadły mnie pierwszego dnia...";
							statusString1 = "Przetrwałem "+scoresToPost[4]+" dzień i zdobyłem "+scoresToPost[0]+" punktów.";
							statusString2 = "Przetrwałem "+scoresToPost[4]+" dni i zdobyłem "+scoresToPost[0]+" punktów.";
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "Portuguese") {
							zombieString = "Zumbis me comeram no primeiro dia...";
							statusString1 = "Eu sobrevivi por "+scoresToPost[4]+" dia e fiz "+scoresToPost[0]+" pontos.";
							statusString2 = "Eu sobrevivi por "+scoresToPost[4]+" dias e fiz "+scoresToPost[0]+" pontos.";
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "Romanian") {
							zombieString = "Zombii m-au mâncat în prima zi…";
							statusString1 = "Am supraviețuit "+scoresToPost[4]+" zi și am acumulat "+scoresToPost[0]+" de puncte.";
							statusString2 = "Am supraviețuit "+scoresToPost[4]+" de zile și am acumulat "+scoresToPost[0]+" de puncte.";
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "Russian" || languageOS == "Belarusian" || languageOS == "Ukrainian") {
							zombieString = "Зомби съели меня в первый же день...";
							statusString1 = "Я выжил в течение "+scoresToPost[4]+" дня и заработал "+scoresToPost[0]+" очков.";
							statusString2 = "Я выжил в течение "+scoresToPost[4]+" дней и заработал "+scoresToPost[0]+" очков.";
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "SerboCroatian") {
							
						} else if (languageOS == "Slovenian") {
							
						} else if (languageOS == "Spanish") {
							zombieString = "Los zombis me comieron el primer día...";
							statusString1 = "Sobreviví "+scoresToPost[4]+" día y conseguí "+scoresToPost[0]+" puntos.";
							statusString2 = "Sobreviví "+scoresToPost[4]+" días y conseguí "+scoresToPost[0]+" puntos.";
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "Swedish") {
							zombieString = "Zombies åt upp mig under första dagen...";
							statusString1 = "Jag överlevde "+scoresToPost[4]+" dag och fick "+scoresToPost[0]+" poäng.";
							statusString2 = "Jag överlevde "+scoresToPost[4]+" dagar och fick "+scoresToPost[0]+" poäng.";
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "Thai") {
							zombieString = "ซอมบี้กินฉันในวันแรก";
							statusString1 = "ฉันรอดชีวิต "+scoresToPost[4]+" วันและทำคะแนนได้ "+scoresToPost[0]+" คะแนน";
							statusString2 = "ฉันรอดชีวิต "+scoresToPost[4]+" วันและทำคะแนนได้ "+scoresToPost[0]+" คะแนน";
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "Turkish") {
							zombieString = "Zombiler beni ilk günden yedi...";
							statusString1 = ""+scoresToPost[4]+" gün hayatta kaldım ve "+scoresToPost[0]+" puan topladım.";
							statusString2 = ""+scoresToPost[4]+" gün hayatta kaldım ve "+scoresToPost[0]+" puan topladım.";
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "Vietnamese") {
							zombieString = "Zombies đã ăn thịt tôi chỉ trong ngảy đầu tiên...";
							statusString1 = "Tôi sống sốt "+scoresToPost[4]+" ngảy vả đạt "+scoresToPost[0]+" điểm.";
							statusString2 = "Tôi sống sỏt "+scoresToPost[4]+" ngảy vả đạt "+scoresToPost[0]+" điểm.";
							captionStringMapName = mapNameStrings [mapNumber];
						} else if (languageOS == "Hungarian") {
							zombieString = "Megettek a zombik az elso napon...";
							statusString1 = "Túléltem "+scoresToPost[4]+" napot és "+scoresToPost[0]+" pontot értem el.";
							statusString2 = "Túléltem "+scoresToPost[4]+" napot és "+scoresToPost[0]+" pontot értem el.";
							captionStringMapName = mapNameStrings [mapNumber];
						}
						
						
						
						
						if (scoresToPost [4] == 0) {
							statusString = zombieString;
						} else if (scoresToPost [4] == 1) {
							statusString = statusString1;
						} else {
							statusString = statusString2;
						} 
						
						// The feed link is built from FB.AppId, so it changes with the configured
						// app.
						string link = "http://apps.facebook.com/" + FB.AppId;
						
						// Posts with the default caption, the current city as description, and the
						// chosen status text. ShareCallback runs when the feed dialog returns.
						FB.Feed (string.Empty, link, captionStringDefault, captionStringMapName, statusString, "https://media.example/azh.png", string.Empty, string.Empty, string.Empty, string.Empty, null, ShareCallback);
					}
				}
			}
		} else {
			
		}
		
	}
	
	/// <summary>
	/// Stops the game clock and tells each gameplay object to pause. Every reference found in Awake
	/// must be non-null here, or the call throws partway through with some objects already paused.
	/// </summary>
	void pausePause() {
		Time.timeScale = 0f;
		targetObject.OnPauseGame();
		targetHealthObject.OnPauseGame();
		bossObject.OnPauseGame();
		blackObject.OnPauseGame();
		swooshObject.OnPauseGame();
		targetTrapObject.OnPauseGame();
		progressObject.OnPauseGame();
		bossHPObject.OnPauseGame ();
	}
	
	/// <summary>
	/// Mirror of pausePause, in the same object order. It sets timeScale back to 1 before notifying
	/// the objects.
	/// </summary>
	void pauseResume() {
		Time.timeScale = 1f;
		targetObject.OnResumeGame();
		targetHealthObject.OnResumeGame();
		bossObject.OnResumeGame();
		blackObject.OnResumeGame();
		swooshObject.OnResumeGame();
		targetTrapObject.OnResumeGame();
		progressObject.OnResumeGame();
		bossHPObject.OnResumeGame ();
	}
	
	
	/// <summary>
	/// Formats the values shown by ShowStatistics. Reaction 0.23456 rounds to 0.235 and shows as
	/// "0.235 s". Precision 0.87654 rounds to four places, 0.8765, and times 100 gives about "87.65
	/// %". Score and combo get a trailing space.
	/// </summary>
	public void UpdateStatistics(int score, float reaction, float precision, int combo) {
		scoreToString = score + " ";
		reactionToString = Mathf.Round(reaction * 1000f) / 1000f + " s";
		precisionToString = Mathf.Round(precision*10000f)/10000f * 100f + " %";
		comboToString = combo + " ";
	}
	
	/// <summary>
	/// Three label and value pairs in one column at 0.0925 of the width, each 0.3 of the width
	/// wide. Values sit 0.035 of the height below their labels, and the pairs are 0.07 of the
	/// height apart: combo at 0.536, precision at 0.606, reaction at 0.676.
	/// </summary>
	void ShowStatistics() {
		GUI.Button(new Rect(Screen.width * 0.0925f, Screen.height * 0.676f, Screen.width * 0.3f, textBoxSizeHeight), reactionString, ScoreStyle);
		GUI.Button(new Rect(Screen.width * 0.0925f, Screen.height * 0.711f, Screen.width * 0.3f, textBoxSizeHeight), reactionToString, ScoreStyle);
		
		GUI.Button(new Rect(Screen.width * 0.0925f, Screen.height * 0.606f, Screen.width * 0.3f, textBoxSizeHeight), precisionString, ScoreStyle);
		GUI.Button(new Rect(Screen.width * 0.0925f, Screen.height * 0.641f, Screen.width * 0.3f, textBoxSizeHeight), precisionToString, ScoreStyle);
		
		GUI.Button(new Rect(Screen.width * 0.0925f, Screen.height * 0.536f, Screen.width * 0.3f, textBoxSizeHeight), comboString, ScoreStyle);
		GUI.Button(new Rect(Screen.width * 0.0925f, Screen.height * 0.571f, Screen.width * 0.3f, textBoxSizeHeight), comboToString, ScoreStyle);
	}
	
	/// <summary>
	/// Sets isShared whatever the response contains.
	/// </summary>
	private void ShareCallback(FBResult response) {
		isShared = true;
	}
	
	/// <summary>
	/// Plays the click only while SoundMuted is 0, which is also the value for a missing key. It
	/// reassigns the clip on the AudioSource each time before playing.
	/// </summary>
	void PlayClickSound()
	{
		if (PlayerPrefs.GetInt("SoundMuted") == 0) {
			GetComponent<AudioSource>().clip = StartButtonClick;
			GetComponent<AudioSource>().Play();
		}
	}
	
	/// <summary>
	/// Logs the callback and, if the login took effect, passes it on to fbHandler. A failed or
	/// cancelled login leaves the connect button in place.
	/// </summary>
	private void LoginCallback(FBResult result)
	{
		Util.Log("LoginCallback");
		
		if (FB.IsLoggedIn) {
			fbHandler.OnLoggedIn();
		}
	}

	/// <summary>
	/// Public form of the pause button action, so other scripts can pause with the same steps:
	/// swoosh hit, click, freeze, banner, and the flag that switches OnGUI to the pause layout.
	/// </summary>
	public void PauseHack() {
		swooshObject.RegisterHit();
		PlayClickSound();
		pausePause();
		store.ShowAdmobBanner();
		pauseFlipFlop = true;
	}
}
