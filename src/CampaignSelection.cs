/*
 * Shows a full-screen strip of campaign map sprites and, over the map in focus, its localized name
 * and the best results stored for it in PlayerPrefs. Awake picks label texts, fonts and font sizes
 * once from the device's system language and screen width. Start scales each map sprite to fill
 * the camera view, places the maps side by side along X, and passes the map count and positions to
 * the scene's CameraHandler. OnGUI then draws the texts each frame, but only after TurnStringsOn
 * has been called. It draws them for the index last given to SetMapFocus.
 */
using UnityEngine;

public class CampaignSelection : MonoBehaviour 
{
	/// <summary>
	/// Each entry needs a SpriteRenderer with a sprite, because Start reads the sprite bounds for
	/// every element. The array order sets each map's X position.
	/// </summary>
	public GameObject[] CampaignMapObjects;
	/// <summary>
	/// Its orthographicSize sets the world height that every map is stretched to, so the sizing
	/// matches the view only for an orthographic camera.
	/// </summary>
	public Camera CampaignCamera;
	/// <summary>
	/// Both styles are changed in Awake, so the shared GUIStyle assets end up with a size and font
	/// that depend on the current screen and language.
	/// </summary>
	public GUIStyle    MapNamesSytle;
	public GUIStyle    HighScoreSytle;
	
	private float objWidth;
    private float objHeight;
	private float transX;
	private float transY;
	private float worldScreenHeight;
    private float worldScreenWidth;
	private Vector3 pointSceen;
	
	/// <summary>
	/// Starts true in Awake, so nothing is drawn in OnGUI until TurnStringsOn clears it.
	/// </summary>
	private bool campaignStringsOff;
	/// <summary>
	/// Index into all six per-map arrays, which have 10 entries each. A value outside 0 to 9 makes
	/// OnGUI throw once the strings are on.
	/// </summary>
	private int campaignMapInFocus;
	
	public Font LocalizationFontGeneral;
	public Font LocalizationFontTurkish;

	/// <summary>
	/// Ten display names, one per map slot. A language branch may overwrite all of them or only
	/// some.
	/// </summary>
	private string[] mapNameStrings;
	/// <summary>
	/// PlayerPrefs key names, one per map. Index 0 maps to the key ending in 01.
	/// </summary>
	private string[] highScoreStrings;
	private string[] bestReactionTimeStrings;
	private string[] bestPrecisionStrings;
	private string[] bestComboStrings;
	private string[] daysSurvivedStrings;

	/// <summary>
	/// Height of every stat row drawn in OnGUI, set once in Awake from the screen width and aspect
	/// ratio.
	/// </summary>
	private float textBoxSizeHeight;
	
	/// <summary>
	/// English defaults. They stay in use when the system language has no branch below or has an
	/// empty one.
	/// </summary>
	private string highScoreString = "Highest Score";
	private string highScoreToString;
	
	private double previousTime;

	private string reactionString = "Reaction Time";
	private string reactionToString;
	
	private string precisionString = "Precision";
	private string precisionToString;
	
	private string comboString = "Highest Combo";
	private string comboToString;
	
	private string daysString = "Days Survived";
	private string daysToString;
	private CameraHandler camHandler;
	private StoreScript store;

	/// <summary>
	/// Reverses the UTF-16 code units of s. For example, a string read as A B C becomes C B A. An
	/// empty string returns empty, and a null string throws at ToCharArray.
	/// </summary>
	private static string ReverseString(string s)
	{
		char[] charArray = s.ToCharArray();
		System.Array.Reverse( charArray );
		return new string( charArray );
	}
	
	/// <summary>
	/// Runs before Start and before any OnGUI call. It fills every string the GUI reads, so the
	/// label texts and sizes are fixed for the life of this component.
	/// </summary>
	void Awake()
	{
		mapNameStrings = new string[]{"San Francisco", "Los Angeles", "Phoenix", "El Paso", 
	"Houston", "New Orleans", "Jacksonville", "Charlotte", "Washington", "New York"};

		// Base sizes scale with screen width. At 1080 pixels wide, the map name is (int)162.0 =
		// 162 and the score text is (int)51.84 = 51.
		MapNamesSytle.fontSize = (int)(Screen.width * 0.15f);
		HighScoreSytle.fontSize = (int)(Screen.width * 0.048f);
		
		// Keeps the width-based sizes so each language branch scales from them rather than from a
		// value that was already scaled.
		int mapStringSize = MapNamesSytle.fontSize;
		int highScoreStringSize = HighScoreSytle.fontSize;
				
		// A 320-pixel-wide screen and any aspect of at least 0.74 both get 0.044 of the width. For
		// example, 768x1024 gives 0.75 and a row height of 33.79. A 1080x1920 screen gives 0.5625,
		// so it falls to the last case with 0.047 × 1080 = 50.76.
		if (Screen.width == 320)
		{
			textBoxSizeHeight = Screen.width * 0.044f;
		}
		
		else if (((float) Screen.width / Screen.height) >= 0.74f)
		{
			textBoxSizeHeight = Screen.width * 0.044f;
		}
			
		else
		{
			textBoxSizeHeight = Screen.width * 0.047f;
		}
		
		// The enum name of Application.systemLanguage is compared as a string. Any language not
		// matched here, and every branch with an empty body, keeps the English texts, the styles'
		// own fonts and the unscaled sizes.
		string sysLanguage = Application.systemLanguage.ToString();

		if (sysLanguage == "Afrikaans")
		{
		}
		
		else if (sysLanguage == "Arabic")
		{
			
			// Each Arabic string is stored after ReverseString, so its character order is flipped
			// before IMGUI draws it.
			mapNameStrings[0] = ReverseString("سان فرانسيسكو");
			mapNameStrings[1] = ReverseString("لوس أنجلس");
			mapNameStrings[2] = ReverseString("فينكس");
			mapNameStrings[3] = ReverseString("ال باسو");
			mapNameStrings[4] = ReverseString("هيوستن");
			mapNameStrings[5] = ReverseString("نيو أورلينز");
			mapNameStrings[6] = ReverseString("جاكسونفيل");
			mapNameStrings[7] = ReverseString("تشارلوت");
			mapNameStrings[8] = ReverseString("واشنطن");
			mapNameStrings[9] = ReverseString("نيويورك");
			
			highScoreString = ReverseString("النتيجة");
			reactionString = ReverseString("وقت ردة الفعل");
			precisionString = ReverseString("نسبة الدقة");
			comboString = ReverseString("الحركات");
			daysString = ReverseString("أيام البقاء حيا");
			
			MapNamesSytle.font = LocalizationFontGeneral;
			HighScoreSytle.font = LocalizationFontGeneral;
			MapNamesSytle.fontStyle = FontStyle.BoldAndItalic;
			HighScoreSytle.fontStyle = FontStyle.BoldAndItalic;
			
			// The two factors shrink the base sizes. At 1080 pixels wide, the map name goes from
			// 162 to (int)126.36 = 126 and the score text from 51 to (int)38.25 = 38.
			float arabicFactor = 0.78f;
			float arabicFactorHigh = 0.75f;
			
			// Each branch that sets sizes multiplies the base values saved above, so no branch
			// depends on another.
			MapNamesSytle.fontSize = (int)(mapStringSize * arabicFactor);
			HighScoreSytle.fontSize = (int)(highScoreStringSize * arabicFactorHigh);
		}
		
		else if(sysLanguage == "Catalan")
		{
		}
		
		else if (sysLanguage == "Chinese" || sysLanguage == "ChineseSimplified")
		{
			mapNameStrings[0] = "旧金山";
			mapNameStrings[1] = "洛杉矶";
			mapNameStrings[2] = "凤凰城";
			mapNameStrings[3] = "埃尔帕索";
			mapNameStrings[4] = "休斯顿";
			mapNameStrings[5] = "新奥尔良";
			mapNameStrings[6] = "杰克逊维尔";
			mapNameStrings[7] = "夏洛特";
			mapNameStrings[8] = "华盛顿";
			mapNameStrings[9] = "纽约";
			
			highScoreString = "最高分";
			reactionString = "反应时间";
			precisionString = "精确度";
			comboString = "最高连击";
			daysString = "存活天数";
			
			MapNamesSytle.font = LocalizationFontGeneral;
			HighScoreSytle.font = LocalizationFontGeneral;
			MapNamesSytle.fontStyle = FontStyle.BoldAndItalic;
			HighScoreSytle.fontStyle = FontStyle.BoldAndItalic;
			
			float chineseFactor = 1.05f;
			float chineseFactorHigh = 0.85f;
			
			MapNamesSytle.fontSize = (int)(mapStringSize * chineseFactor);
			HighScoreSytle.fontSize = (int)(highScoreStringSize * chineseFactorHigh);
			

		}
		
		else if (sysLanguage == "ChineseTraditional")
		{
			mapNameStrings[0] = "舊金山";
			mapNameStrings[1] = "洛杉磯";
			mapNameStrings[2] = "鳳凰城";
			mapNameStrings[3] = "埃爾帕索";
			mapNameStrings[4] = "休斯頓";
			mapNameStrings[5] = "新奧爾良";
			mapNameStrings[6] = "傑克遜維爾";
			mapNameStrings[7] = "夏洛特";
			mapNameStrings[8] = "華盛頓";
			mapNameStrings[9] = "紐約";
			
			highScoreString = "最高分";
			reactionString = "反應時間";
			precisionString = "精確度";
			comboString = "最高連擊";
			daysString = "存活天數";
			
			MapNamesSytle.font = LocalizationFontGeneral;
			HighScoreSytle.font = LocalizationFontGeneral;
			MapNamesSytle.fontStyle = FontStyle.BoldAndItalic;
			HighScoreSytle.fontStyle = FontStyle.BoldAndItalic;
			
			float chineseFactor = 1.05f;
			float chineseFactorHigh = 0.85f;
			
			MapNamesSytle.fontSize = (int)(mapStringSize * chineseFactor);
			HighScoreSytle.fontSize = (int)(highScoreStringSize * chineseFactorHigh);			
		}
		
		else if (sysLanguage == "Czech" || sysLanguage == "Slovak")
		{
			highScoreString = "Nejvyšší skóre";
			reactionString = "Reakční doba";
			precisionString = "Přesnost";
			comboString = "Nejvyšší kombo";
			daysString = "Přežitých dnů";
			
			MapNamesSytle.font = LocalizationFontTurkish;
			HighScoreSytle.font = LocalizationFontTurkish;
			MapNamesSytle.fontStyle = FontStyle.BoldAndItalic;
			HighScoreSytle.fontStyle = FontStyle.BoldAndItalic;
			
			float czechFactor = 0.62f;
			float czechFactorHigh = 0.59f;
			
			MapNamesSytle.fontSize = (int)(mapStringSize * czechFactor);
			HighScoreSytle.fontSize = (int)(highScoreStringSize * czechFactorHigh);
		}
		
		else if(sysLanguage == "Danish")
		{
		}
		
		else if (sysLanguage == "Dutch")
		{
			highScoreString = "Hoogste score";
			reactionString = "Reactietijd";
			precisionString = "Precisie";
			comboString = "Hoogste Combo";
			daysString = "Dagen overleefd";
			float dutchFactor = 0.80f;
			// This branch keeps the style fonts and map names and only shrinks the score text, for
			// example 51 × 0.80 = 40.8 → 40. The French, German, Indonesian, Italian, Portuguese
			// and Spanish branches work the same way.
			HighScoreSytle.fontSize = (int)(highScoreStringSize * dutchFactor);
		}
		
		else if(sysLanguage == "Estonian")
		{
		}
		
		else if(sysLanguage == "Finnish")
		{
		}
		
		else if (sysLanguage == "French")
		{
			highScoreString = "Score le plus élevé";
			reactionString = "Temps de réaction";
			precisionString = "Précision";
			comboString = "Combo le plus élevé";
			daysString = "Jours resté en vie";
			
			float frenchFactor = 0.8f;
			HighScoreSytle.fontSize = (int)(highScoreStringSize * frenchFactor);
		}
		
		else if (sysLanguage == "German")
		{
			highScoreString = "Höchster Score";
			reactionString = "Reaktionszeit";
			precisionString = "Präzision";
			comboString = "Höchste Combo";
			daysString = "Tage überlebt";
			
			float germanFactor = 0.9f;
				
			HighScoreSytle.fontSize = (int)(highScoreStringSize * germanFactor);
		}
		
		else if (sysLanguage == "Greek")
		{
			mapNameStrings[0] = "Σαν Φρανσίσκο";
			mapNameStrings[1] = "Λος Άντζελες";
			mapNameStrings[2] = "Φίνιξ";
			mapNameStrings[3] = "Ελ Πάσο";
			mapNameStrings[4] = "Χιούστον";
			mapNameStrings[5] = "Νέα Ορλεάνη";
			mapNameStrings[6] = "Τζάκσονβιλ";
			mapNameStrings[7] = "Σαρλότ";
			mapNameStrings[8] = "Ουάσινγκτον";
			mapNameStrings[9] = "Νέα Υόρκη";
			
			highScoreString = "Υψηλότερο Σκορ";
			reactionString = "Χρόνος Αντίδρασης";
			precisionString = "Ακρίβεια";
			comboString = "Υψηλότερο Combo";
			daysString = "Μέρες Επιβίωσης";
			
			MapNamesSytle.font = LocalizationFontGeneral;
			HighScoreSytle.font = LocalizationFontGeneral;
			MapNamesSytle.fontStyle = FontStyle.BoldAndItalic;
			HighScoreSytle.fontStyle = FontStyle.BoldAndItalic;
			
			float greekFactor = 0.8f;
			float greekFactorHigh = 0.65f;
			
			MapNamesSytle.fontSize = (int)(mapStringSize * greekFactor);
			HighScoreSytle.fontSize = (int)(highScoreStringSize * greekFactorHigh);
		}
		
		else if (sysLanguage == "Hebrew")
		{
		}
		
		else if (sysLanguage == "Indonesian")
		{
			highScoreString = "Skor Tertinggi";
			reactionString = "Waktu Reaksi";
			precisionString = "Ketepatan";
			comboString = "Kombo Tertinggi";
			daysString = "Hari yang Dilalui";
			
			float indonesianFactor = 0.8f;
			
			HighScoreSytle.fontSize = (int)(highScoreStringSize * indonesianFactor);
		}
		
		else if (sysLanguage == "Italian")
		{
			highScoreString = "Punteggio";
			reactionString = "Tempo di Reazione";
			precisionString = "Precisione";
			comboString = "Combo Migliore";
			daysString = "Giorni Sopravvissuti";
			
			float italianFactor = 0.8f;
			
			HighScoreSytle.fontSize = (int)(highScoreStringSize * italianFactor);
		}
		
		else if (sysLanguage == "Japanese")
		{
			mapNameStrings[0] = "サンフランシスコ";
			mapNameStrings[1] = "ロサンゼルス";
			mapNameStrings[2] = "フェニックス";
			mapNameStrings[3] = "エル・パソ";
			mapNameStrings[4] = "ヒューストン";
			mapNameStrings[5] = "ニューオーリンズ";
			mapNameStrings[6] = "ジャクソンビル";
			mapNameStrings[7] = "シャーロット";
			mapNameStrings[8] = "ワシントン";
			mapNameStrings[9] = "ニューヨーク";
			
			highScoreString = "最高スコア";
			reactionString = "リアクションタイム";
			precisionString = "パーセンテージ";
			comboString = "最高コンボ";
			daysString = "サバイバル日数";
			
			MapNamesSytle.font = LocalizationFontGeneral;
			HighScoreSytle.font = LocalizationFontGeneral;
			MapNamesSytle.fontStyle = FontStyle.BoldAndItalic;
			HighScoreSytle.fontStyle = FontStyle.BoldAndItalic;
			
			float japaneseFactor = 0.7f;
			float japaneseFactorHigh = 0.7f;
			
			MapNamesSytle.fontSize = (int)(mapStringSize * japaneseFactor);
			HighScoreSytle.fontSize = (int)(highScoreStringSize * japaneseFactorHigh);

		}
		
		else if (sysLanguage == "Korean")
		{
			mapNameStrings[0] = "샌프란시스코";
			mapNameStrings[1] = "로스엔젤레스";
			mapNameStrings[2] = "피닉스";
			mapNameStrings[3] = "엘패소";
			mapNameStrings[4] = "휴스턴";
			mapNameStrings[5] = "뉴올리언즈";
			mapNameStrings[6] = "잭슨빌";
			mapNameStrings[7] = "샤를롯";
			mapNameStrings[8] = "워싱턴";
			mapNameStrings[9] = "뉴욕";
			
			highScoreString = "최고득점";
			reactionString = "반응속도";
			precisionString = "적중률";
			comboString = "가장높은 콤보";
			daysString = "살아남은 기간";
			
			MapNamesSytle.font = LocalizationFontGeneral;
			HighScoreSytle.font = LocalizationFontGeneral;
			MapNamesSytle.fontStyle = FontStyle.BoldAndItalic;
			HighScoreSytle.fontStyle = FontStyle.BoldAndItalic;
			
			float koreanFactor = 0.8f;
			float koreanFactorHigh = 0.75f;
			
			MapNamesSytle.fontSize = (int)(mapStringSize * koreanFactor);
			HighScoreSytle.fontSize = (int)(highScoreStringSize * koreanFactorHigh);

		}
		
		else if (sysLanguage == "Latvian")
		{
		}
		
		else if (sysLanguage == "Lithuanian")
		{
		}
		
		else if (sysLanguage == "Norwegian")
		{
		}
		
		else if (sysLanguage == "Polish")
		{
			// Only the listed map slots are replaced. The other slots keep their English names.
			mapNameStrings[5] = "Nowy Orlean";
			mapNameStrings[8] = "Waszyngton";
			mapNameStrings[9] = "Nowy Jork";
			
			highScoreString = "Najwyższy Wynik";
			reactionString = "Czas Reakcji";
			precisionString = "Precyzja";
			comboString = "Najwyższe Combo";
			daysString = "Przeżyte Dni";
			
			MapNamesSytle.font = LocalizationFontGeneral;
			HighScoreSytle.font = LocalizationFontGeneral;
			MapNamesSytle.fontStyle = FontStyle.BoldAndItalic;
			HighScoreSytle.fontStyle = FontStyle.BoldAndItalic;
			
			float polishFactor = 0.62f;
			float polishFactorHigh = 0.57f;
			
			MapNamesSytle.fontSize = (int)(mapStringSize * polishFactor);
			HighScoreSytle.fontSize = (int)(highScoreStringSize * polishFactorHigh);
		}
		
		else if (sysLanguage == "Portuguese")
		{
			mapNameStrings[0] = "São Francisco";
			mapNameStrings[5] = "Nova Orleans";
			mapNameStrings[9] = "Nova York";
			
			highScoreString = "Melhor Pontuação";
			reactionString = "Tempo de Reação";
			precisionString = "Precisão";
			comboString = "Melhor Combo";
			daysString = "Dias Sobrevividos";
			
			float portugueseFactor = 0.85f;
			
			HighScoreSytle.fontSize = (int)(highScoreStringSize * portugueseFactor);

		}
		
		else if (sysLanguage == "Romanian")
		{
			highScoreString = "Cel mai mare scor";
			reactionString = "Timpul de reacție";
			precisionString = "Precizie";
			comboString = "Combinația optimă";
			daysString = "Zile supraviețuite";
			
			MapNamesSytle.font = LocalizationFontTurkish;
			HighScoreSytle.font = LocalizationFontTurkish;
			MapNamesSytle.fontStyle = FontStyle.BoldAndItalic;
			HighScoreSytle.fontStyle = FontStyle.BoldAndItalic;
			
			float romanianFactor = 0.7f;
			float romanianFactorHigh = 0.5f;
			
			MapNamesSytle.fontSize = (int)(mapStringSize * romanianFactor);
			HighScoreSytle.fontSize = (int)(highScoreStringSize * romanianFactorHigh);
		}
		
		else if (sysLanguage == "Russian" || sysLanguage == "Belarusian" || sysLanguage == "Ukrainian")
		{
			mapNameStrings[0] = "Сан-Франциско";
			mapNameStrings[1] = "Лос-Анджелес";
			mapNameStrings[2] = "Феникс";
			mapNameStrings[3] = "Эль Пасо";
			mapNameStrings[4] = "Хьюстон";
			mapNameStrings[5] = "Новый Орлеан";
			mapNameStrings[6] = "Джексонвиль";
			mapNameStrings[7] = "Шарлотт";
			mapNameStrings[8] = "Вашингтон";
			mapNameStrings[9] = "Нью-Йорк";
			
			highScoreString = "Макс. результат";
			reactionString = "Время реакции";
			precisionString = "Точность";
			comboString = "Макс. комбо";
			daysString = "Дней противостояния";
			
			MapNamesSytle.font = LocalizationFontGeneral;
			HighScoreSytle.font = LocalizationFontGeneral;
			MapNamesSytle.fontStyle = FontStyle.BoldAndItalic;
			HighScoreSytle.fontStyle = FontStyle.BoldAndItalic;
			
			float russianFactor = 0.7f;
			float russianFactorHigh = 0.57f;
			
			MapNamesSytle.fontSize = (int)(mapStringSize * russianFactor);
			HighScoreSytle.fontSize = (int)(highScoreStringSize * russianFactorHigh);

		}
		
		else if (sysLanguage == "SerboCroatian")
		{
		}
		
		else if (sysLanguage == "Slovenian")
		{
		}
		
		else if (sysLanguage == "Spanish")
		{
			mapNameStrings[5] = "Nueva Orleans";
			mapNameStrings[9] = "Nueva York";
			highScoreString = "Puntuación";
			reactionString = "Tiempo de reacción";
			precisionString = "Precisión";
			comboString = "Combo";
			daysString = "Días sobrevividos";
			
			float spanishFactor = 0.85f;
			
			HighScoreSytle.fontSize = (int)(highScoreStringSize * spanishFactor);
		}
		
		else if (sysLanguage == "Swedish")
		{
			highScoreString = "Högsta resultat";
			reactionString = "Reaktionstid";
			precisionString = "Träffsäkerhet";
			comboString = "Högsta kombo";
			daysString = "Överlevda dagar";
			
			MapNamesSytle.font = LocalizationFontTurkish;
			HighScoreSytle.font = LocalizationFontTurkish;
			MapNamesSytle.fontStyle = FontStyle.BoldAndItalic;
			HighScoreSytle.fontStyle = FontStyle.BoldAndItalic;
			
			float swedishFactor = 0.62f;
			float swedishFactorHigh = 0.59f;
			
			MapNamesSytle.fontSize = (int)(mapStringSize * swedishFactor);
			HighScoreSytle.fontSize = (int)(highScoreStringSize * swedishFactorHigh);

		}
		
		else if (sysLanguage == "Thai")
		{
			mapNameStrings[0] = "ซาน ฟรานซิสโก";
			mapNameStrings[1] = "ลอส แองเจลิส";
			mapNameStrings[2] = "ฟินิกซ์";
			mapNameStrings[3] = "เอล ปาโซ่";
			mapNameStrings[4] = "ฮุสตัน";
			mapNameStrings[5] = "นิวออร์ลีน";
			mapNameStrings[6] = "แจ็คสันวิล";
			mapNameStrings[7] = "ชาร์ลอต";
			mapNameStrings[8] = "วอชิงตัน";
			mapNameStrings[9] = "นิวยอร์ก";
			
			highScoreString = "คะแนนสูงสุด";
			reactionString = "เวลาตอบรับ";
			precisionString = "ความแม่นยำ";
			comboString = "คอมโบสูงสุด";
			daysString = "วันที่รอดชีวิต";
			
			MapNamesSytle.font = LocalizationFontTurkish;
			HighScoreSytle.font = LocalizationFontTurkish;
			MapNamesSytle.fontStyle = FontStyle.BoldAndItalic;
			HighScoreSytle.fontStyle = FontStyle.BoldAndItalic;
			
			float thaiFactor = 0.8f;
			float thaiFactorHigh = 0.75f;
			
			MapNamesSytle.fontSize = (int)(mapStringSize * thaiFactor);
			HighScoreSytle.fontSize = (int)(highScoreStringSize * thaiFactorHigh);
		}
		
		else if (sysLanguage == "Turkish")
		{
			highScoreString = "En Yüksek Skor";
			reactionString = "Tepki Süresi";
			precisionString = "İsabet";
			comboString = "En Yüksek Kombo";
			daysString = "Yaşadığın Günler";
			
			MapNamesSytle.font = LocalizationFontTurkish;
			HighScoreSytle.font = LocalizationFontTurkish;
			MapNamesSytle.fontStyle = FontStyle.BoldAndItalic;
			HighScoreSytle.fontStyle = FontStyle.BoldAndItalic;
			
			float turkishFactor = 0.62f;
			float turkishFactorHigh = 0.54f;
			
			MapNamesSytle.fontSize = (int)(mapStringSize * turkishFactor);
			HighScoreSytle.fontSize = (int)(highScoreStringSize * turkishFactorHigh);

		}
		
		else if (sysLanguage == "Vietnamese")
		{
			highScoreString = "Điểm cao nhất";
			reactionString = "Thời gian phản hứng";
			precisionString = "Độ chỉnh xảc";
			comboString = "Thưởng cao nhất";
			daysString = "Ngảy cỏn sống sỏt";
			
			MapNamesSytle.font = LocalizationFontGeneral;
			HighScoreSytle.font = LocalizationFontGeneral;
			MapNamesSytle.fontStyle = FontStyle.BoldAndItalic;
			HighScoreSytle.fontStyle = FontStyle.BoldAndItalic;
			
			float vietnameseFactor = 0.62f;
			float vietnameseFactorHigh = 0.54f;
			
			MapNamesSytle.fontSize = (int)(mapStringSize * vietnameseFactor);
			HighScoreSytle.fontSize = (int)(highScoreStringSize * vietnameseFactorHigh);
		}
		
		else if (sysLanguage == "Hungarian")
		{
			highScoreString = "Pontszám";
			reactionString = "Reakcióidő";
			precisionString = "Pontosság";
			comboString = "Kombó";
			daysString = "Túlélt Napok";
			
			// Only the score style gets the other font, style and size here. The map name style
			// stays as the inspector set it.
			HighScoreSytle.font = LocalizationFontTurkish;
			HighScoreSytle.fontStyle = FontStyle.BoldAndItalic;
			
			float hungarianFactorHigh = 0.65f;
			
			HighScoreSytle.fontSize = (int)(highScoreStringSize * hungarianFactorHigh);
		}
		
		// The five key arrays share the same index order as mapNameStrings. A map's name and its
		// stats come from the same campaignMapInFocus slot.
		highScoreStrings = new string[]{"HighScoreMap01", "HighScoreMap02", "HighScoreMap03", "HighScoreMap04",
	"HighScoreMap05", "HighScoreMap06", "HighScoreMap07", "HighScoreMap08", "HighScoreMap09", "HighScoreMap10"};
		
		bestReactionTimeStrings = new string[]{"ReactionTimeMap01", "ReactionTimeMap02", "ReactionTimeMap03", "ReactionTimeMap04",
	"ReactionTimeMap05", "ReactionTimeMap06", "ReactionTimeMap07", "ReactionTimeMap08", "ReactionTimeMap09", "ReactionTimeMap10"};
		
		bestPrecisionStrings = new string[]{"PrecisionMap01", "PrecisionMap02", "PrecisionMap03", "PrecisionMap04",
	"PrecisionMap05", "PrecisionMap06", "PrecisionMap07", "PrecisionMap08", "PrecisionMap09", "PrecisionMap10"};
		
		bestComboStrings = new string[]{"ComboMap01", "ComboMap02", "ComboMap03", "ComboMap04",
	"ComboMap05", "ComboMap06", "ComboMap07", "ComboMap08", "ComboMap09", "ComboMap10"};
	
		daysSurvivedStrings = new string[]{"DaysSurvived01", "DaysSurvived02", "DaysSurvived03", "DaysSurvived04",
	"DaysSurvived05", "DaysSurvived06", "DaysSurvived07", "DaysSurvived08", "DaysSurvived09", "DaysSurvived10"};
		
		store = FindObjectOfType(typeof(StoreScript)) as StoreScript;
		
		// The texts stay hidden and the first map is in focus until other code calls TurnStringsOn
		// or SetMapFocus.
		campaignStringsOff = true;
		campaignMapInFocus = 0;

	}
	
	/// <summary>
	/// Needs a CameraHandler in the scene, since its result is used without a null check. The
	/// camera values read in the loop are the same on every pass, so each map gets the same scale.
	/// </summary>
	void Start() 
	{
		camHandler = FindObjectOfType(typeof(CameraHandler)) as  CameraHandler;
		// Passes the number of maps before any positions are sent, so CameraHandler gets the count
		// first.
		camHandler.FetchStageNumber(CampaignMapObjects.Length);
		
		for(int i = 0; i < CampaignMapObjects.Length; i++)
		{
			// The sprite's bounds are in its local units, before any transform scale. That is why
			// dividing the view size by them gives the scale factor.
			SpriteRenderer mapsRenderer = CampaignMapObjects[i].GetComponent<SpriteRenderer>();
			
			objWidth = mapsRenderer.sprite.bounds.size.x;
			objHeight = mapsRenderer.sprite.bounds.size.y;

			transX = (mapsRenderer.sprite.bounds.size.x / Screen.width);
			transY = (mapsRenderer.sprite.bounds.size.y / Screen.height);
			
			// The view height in world units is twice orthographicSize. The width is that height
			// times the screen aspect ratio, for example 10 × 1920 / 1080 ≈ 17.78.
			worldScreenHeight = CampaignCamera.orthographicSize * 2;
			worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
			
			//set x scale of panel
			// This sets the X scale so the sprite width equals the view width. For example, a
			// sprite 4 units wide gets 17.78 / 4 ≈ 4.44.
			CampaignMapObjects[i].transform.localScale = new Vector2(worldScreenWidth / objWidth, CampaignMapObjects[i].transform.localScale.y);
			
			//set y scale of panel
			// Y is set in its own step, reading back the X just written, so the two axes are
			// stretched independently and the aspect ratio isn't kept.
			CampaignMapObjects[i].transform.localScale = new Vector2(CampaignMapObjects[i].transform.localScale.x, worldScreenHeight / objHeight);
		
			CampaignMapObjects[i].transform.position = CampaignCamera.transform.position;
			// The world X of the screen's right edge. With the camera at X 0, this is half the
			// view width, for example 8.89 for a 17.78-wide view.
			pointSceen = CampaignCamera.ScreenToWorldPoint(new Vector3 (Screen.width, 0f, 0f));
			
			// Map i goes at 2i times that half-width, so each full-width map starts where the one
			// before it ends. With a half-width of 8.89, map 0 is at 0 and map 3 is at 53.33. Y
			// and Z are forced to 0.
			CampaignMapObjects[i].transform.position = new Vector3((i * 2) * pointSceen.x, 0f, 0f);
			
			// Sends each map's final position, with 1 as the first argument, in array order after
			// it has been placed.
			camHandler.FetchCamPosition(1,CampaignMapObjects[i].transform.position);
		}
	}
	
	/// <summary>
	/// IMGUI can call this several times per frame. Each call reads PlayerPrefs again and rebuilds
	/// the value strings.
	/// </summary>
	void OnGUI()
	{
		if (!campaignStringsOff)
		{
			// The map name is drawn whenever the strings are on, even if the map has no results.
			// Return values of these GUI.Button calls are ignored, so clicks on them do nothing
			// here.
			GUI.Button(new Rect(0, (Screen.height * 0.1f), Screen.width, (Screen.width * 0.08f)), mapNameStrings[campaignMapInFocus], MapNamesSytle);
			
			// A missing key reads as 0 in PlayerPrefs, so a map with no saved high score shows
			// only its name and none of the stat rows.
			if(PlayerPrefs.GetInt(highScoreStrings[campaignMapInFocus]) > 0)
			{
				highScoreToString = PlayerPrefs.GetInt(highScoreStrings[campaignMapInFocus]) + " ";
				
				// A stored time of exactly 0 is treated as no result and shown as a dash.
				if (PlayerPrefs.GetFloat(bestReactionTimeStrings[campaignMapInFocus]) == 0.0f)
				{
					reactionToString = "-";

				}
				
				else
				{
					// Rounds to three decimals, for example 0.41237 becomes 0.412 s.
					reactionToString = (Mathf.Round(PlayerPrefs.GetFloat(bestReactionTimeStrings[campaignMapInFocus]) * 1000f) / 1000f) + " s";
				}
	
				if(PlayerPrefs.GetFloat(bestPrecisionStrings[campaignMapInFocus]) == 0.0f)
				{
					precisionToString = "-";
				}
				
				else
				{
					// Rounds the stored fraction to four decimals, then turns it into a percent.
					// For example, 0.87654 → 8765 / 10000 = 0.8765 → 87.65 %.
					precisionToString = ((Mathf.Round(PlayerPrefs.GetFloat(bestPrecisionStrings[campaignMapInFocus]) * 10000f) / 10000f) * 100f) + " %";
				}
				
				// The combo and day values are shown as stored, even when they are 0.
				comboToString = PlayerPrefs.GetInt(bestComboStrings[campaignMapInFocus]) + " ";
				
				daysToString = PlayerPrefs.GetInt(daysSurvivedStrings[campaignMapInFocus]) + " ";
				
				// All rows share X 0.0925 and a width of 0.3 of the screen. Each value sits 0.035
				// of the screen height below its label. From the top, the rows run days at 0.407,
				// high score at 0.477, combo at 0.547, precision at 0.617 and reaction at 0.687,
				// not in the order of the calls.
				GUI.Button(new Rect(Screen.width * 0.0925f, Screen.height * 0.477f, (Screen.width * 0.3f), textBoxSizeHeight), 
				                   highScoreString, HighScoreSytle);
				
				GUI.Button(new Rect(Screen.width * 0.0925f, Screen.height * 0.512f, (Screen.width * 0.3f), textBoxSizeHeight), 
				                    					highScoreToString, HighScoreSytle);
				
				GUI.Button(new Rect(Screen.width * 0.0925f, Screen.height * 0.687f, (Screen.width * 0.3f), textBoxSizeHeight), 
				                   reactionString, HighScoreSytle);
				
				GUI.Button(new Rect(Screen.width * 0.0925f, Screen.height * 0.722f, (Screen.width * 0.3f), textBoxSizeHeight), 
				                   		reactionToString, HighScoreSytle);
				
				GUI.Button(new Rect(Screen.width * 0.0925f, Screen.height * 0.617f, (Screen.width * 0.3f), textBoxSizeHeight), 
				                   precisionString, HighScoreSytle);
				
				GUI.Button(new Rect(Screen.width * 0.0925f, Screen.height * 0.652f, (Screen.width * 0.3f), textBoxSizeHeight), 
				                    precisionToString, HighScoreSytle);
				
				GUI.Button(new Rect(Screen.width * 0.0925f, Screen.height * 0.547f, (Screen.width * 0.3f),textBoxSizeHeight), 
				                   comboString, HighScoreSytle);
				
				GUI.Button(new Rect(Screen.width * 0.0925f, Screen.height * 0.582f, (Screen.width * 0.3f), textBoxSizeHeight), 
				                   comboToString, HighScoreSytle);

				GUI.Button(new Rect(Screen.width * 0.0925f, Screen.height * 0.407f, (Screen.width * 0.3f), textBoxSizeHeight), 
				                   daysString, HighScoreSytle);
				
				GUI.Button(new Rect(Screen.width * 0.0925f, Screen.height * 0.442f, (Screen.width * 0.3f), textBoxSizeHeight), 
				                   daysToString, HighScoreSytle);
			}
		}
	}

	/// <summary>
	/// Hides the name and stats from the next OnGUI call. The focus index is kept.
	/// </summary>
	public void TurnStringsOff()
	{
		campaignStringsOff = true;
	}
	
	/// <summary>
	/// Lets OnGUI start drawing the texts for the map in focus.
	/// </summary>
	public void TurnStringsOn()
	{
		campaignStringsOff = false;
	}
	
	/// <summary>
	/// Sets which map's name and stats OnGUI shows, with no range check.
	/// </summary>
	public void SetMapFocus(int mapNumber)
	{
		if(mapNumber != campaignMapInFocus && previousTime + 0.1f < Time.fixedTime)
		{
		
		}
		
		// The assignment happens on every call, whatever the condition above evaluates to.
		campaignMapInFocus = mapNumber;
	}
}
