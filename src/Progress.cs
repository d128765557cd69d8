using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
#if UNITY_IOS
using System.Runtime.InteropServices;
#endif

public class Progress : MonoBehaviour {

	public GUIStyle progressStyle;
	public GUIStyle mapStartTextStyle;

	public Font LocalizationFontGeneral;
	public Font LocalizationFontTurkish;

	private int stageCurrent;
	private int dayCurrent;
	private int dayVictory;
	private int dayNext;
	private string[] mapUnlocked;
	private int mapCurrent;
	private int mapAlreadyUnlockedCheck;
	private bool mapJustUnlocked;
	private bool noMoreUpdates;
	private float waitInSecondsForNextDay;

	private bool achievementThirtyDaysGiven;
	private bool achievementSixtyDaysGiven;
	private bool achievementNinetyDaysGiven;

	private string mapStartText;
	private float mapStartTextPosition;
	private float mapStartTextPositionOutside;
	private float mapStartTextPositionOutsideLeft;
	private float mapStartTextPositionCurrent;
	private float mapStartTextInterpolationT;
	private bool mapStartTextInterpolating;
	private bool mapStartTextInterpolatingLeft;
	private int mapStartTextPositionInCounter;
	private bool mapStartTextInterpolatingLeftDone;

	private bool paused;

	private string dayString;
	private bool stringsBackwards;

	private bool bossFight;
	
	private string[] gpgAchievementStrings; // android
	private string[] iosAchievementStrings; // IOS
	
	#if UNITY_IOS
	[DllImport ("__Internal")]
	private static extern void _ReportAchievement(string achievementID, float progress);
	#endif
	
	private StoreScript store;

	private Pause pauseObject;
	private HealthBarBoss bossHPObject;

	private Target[] targetObjects;
	private TargetTrap[] trapObjects;
	private TargetHealth[] healthObjects;

	private static string ReverseString(string s)
	{
		char[] charArray = s.ToCharArray();
		Array.Reverse(charArray);
		return new string(charArray);
	}

	void Awake () {
		dayVictory = 30;
		store = FindObjectOfType(typeof(StoreScript)) as StoreScript;
		if(store.GetIntVariable((int)StoreScript.ELVariables.gameDifficulty) == 1){
			dayVictory *= 2;
		} else if(store.GetIntVariable((int)StoreScript.ELVariables.gameDifficulty) == 2){
			dayVictory *= 3;
		}
		dayString = "Day: ";
		progressStyle.fontSize = (int)(Screen.width * 0.05f);
		mapStartTextStyle.fontSize = (int)(Screen.width * 0.08f);
		mapStartText = "Hunt zombies for " + dayVictory + " days!";
		mapStartTextPosition = Screen.width * 0f; // In position to be interpolated to Outside
		mapStartTextPositionOutside = Screen.width * 1f; // Out of Screen
		mapStartTextPositionOutsideLeft = Screen.width - (Screen.width * 2f);
		
		float defaultProgressFontSize = progressStyle.fontSize;
		float defaultMapStartTextFontSize = mapStartTextStyle.fontSize;
		
		// Translated Strings
		string languageLocalizationString = Application.systemLanguage.ToString();
		switch(languageLocalizationString){
		case "Afrikaans":
			// NO AVAILABLE FONT 
			break;
		case "Arabic":
			dayString = ReverseString("يوم ");
			mapStartText = ReverseString(" يوما") + dayVictory + ReverseString("اقنص الزومبي ل");
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			progressStyle.font = LocalizationFontGeneral;
			mapStartTextStyle.font = LocalizationFontGeneral;
			progressStyle.fontStyle = FontStyle.BoldAndItalic;
			mapStartTextStyle.fontStyle = FontStyle.BoldAndItalic;
			float arabicFontScaleMapStartText = 0.73f;
			progressStyle.fontSize = (int)(defaultProgressFontSize * arabicFontScaleMapStartText);
			mapStartTextStyle.fontSize = (int)(defaultMapStartTextFontSize * arabicFontScaleMapStartText);
			stringsBackwards = true;
			break;
		case "Catalan":
			// NO AVAILABLE FONT 
			break;
		case "Chinese":
			// cannot check if StringSimplified or StringTraditional
		case "ChineseSimplified":
			dayString = "天数: ";
			mapStartText = "猎捕僵尸" + dayVictory + "天";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			progressStyle.font = LocalizationFontGeneral;
			mapStartTextStyle.font = LocalizationFontGeneral;
			progressStyle.fontStyle = FontStyle.BoldAndItalic;
			mapStartTextStyle.fontStyle = FontStyle.BoldAndItalic;
			float chineseSimplifiedFontScaleMapStartText = 0.65f;
			progressStyle.fontSize = (int)(defaultProgressFontSize * chineseSimplifiedFontScaleMapStartText);
			mapStartTextStyle.fontSize = (int)(defaultMapStartTextFontSize * chineseSimplifiedFontScaleMapStartText);
			break;
		case "ChineseTraditional":
			dayString = "天數: ";
			mapStartText = "獵捕僵尸" + dayVictory + "天";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			progressStyle.font = LocalizationFontGeneral;
			mapStartTextStyle.font = LocalizationFontGeneral;
			progressStyle.fontStyle = FontStyle.BoldAndItalic;
			mapStartTextStyle.fontStyle = FontStyle.BoldAndItalic;
			float chineseTraditionalFontScaleMapStartText = 0.65f;
			progressStyle.fontSize = (int)(defaultProgressFontSize * chineseTraditionalFontScaleMapStartText);
			mapStartTextStyle.fontSize = (int)(defaultMapStartTextFontSize * chineseTraditionalFontScaleMapStartText);
			break;
		case "Czech":
		case "Slovak":
			dayString = "Den: ";
			mapStartText = "Lovte zombies po dobu " + dayVictory + " dnů";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			progressStyle.font = LocalizationFontTurkish;
			mapStartTextStyle.font = LocalizationFontTurkish;
			progressStyle.fontStyle = FontStyle.BoldAndItalic;
			mapStartTextStyle.fontStyle = FontStyle.BoldAndItalic;
			float czechSlovakFontScaleMapStartText = 0.56f;
			progressStyle.fontSize = (int)(defaultProgressFontSize * czechSlovakFontScaleMapStartText);
			mapStartTextStyle.fontSize = (int)(defaultMapStartTextFontSize * czechSlovakFontScaleMapStartText);
			break;
		case "Danish":
			// NO AVAILABLE FONT 
			break;
		case "Dutch":
			dayString = "Dag: ";
			mapStartText = "Jaag voor " + dayVictory + " dagen!";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			progressStyle.fontSize = (int)(defaultProgressFontSize * 0.8f);
			break;
		case "Estonian":
			// NO AVAILABLE FONT 
			break;
		case "Finnish":
			// NO AVAILABLE FONT 
			break;
		case "French":
			dayString = "Jour: ";
			mapStartText = dayVictory + " jours de chasse !";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			progressStyle.fontSize = (int)(defaultProgressFontSize * 0.8f);
			break;
		case "German":
			dayString = "Tag: ";
			mapStartText = "Jage " + dayVictory + " Tage lang Zombies!";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			progressStyle.fontSize = (int)(defaultProgressFontSize * 0.8f);
			break;
		case "Greek":
			dayString = "Μέρα: ";
			mapStartText = "Κυνήγησε ζόμπι για " + dayVictory + " ημέρες";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			progressStyle.font = LocalizationFontGeneral;
			mapStartTextStyle.font = LocalizationFontGeneral;
			progressStyle.fontStyle = FontStyle.BoldAndItalic;
			mapStartTextStyle.fontStyle = FontStyle.BoldAndItalic;
			float greekFontScaleMapStartText = 0.63f;
			progressStyle.fontSize = (int)(defaultProgressFontSize * greekFontScaleMapStartText);
			mapStartTextStyle.fontSize = (int)(defaultMapStartTextFontSize * greekFontScaleMapStartText);
			break;
		case "Hebrew":
			// NO AVAILABLE FONT 
			break;
		case "Indonesian":
			dayString = "Hari: ";
			mapStartText = "Berburu zombie selama " + dayVictory + " hari";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			progressStyle.fontSize = (int)(defaultProgressFontSize * 0.8f);
			break;
		case "Italian":
			dayString = "Giorno: ";
			mapStartText = "Caccia per " + dayVictory + " Giorni!";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			progressStyle.fontSize = (int)(defaultProgressFontSize * 0.8f);
			break;
		case "Japanese":
			dayString = "日: ";
			mapStartText = dayVictory + "日の間ゾンビを退治";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			progressStyle.font = LocalizationFontGeneral;
			mapStartTextStyle.font = LocalizationFontGeneral;
			progressStyle.fontStyle = FontStyle.BoldAndItalic;
			mapStartTextStyle.fontStyle = FontStyle.BoldAndItalic;
			float japaneseFontScaleMapStartText = 0.73f;
			progressStyle.fontSize = (int)(defaultProgressFontSize * japaneseFontScaleMapStartText);
			mapStartTextStyle.fontSize = (int)(defaultMapStartTextFontSize * japaneseFontScaleMapStartText);
			break;
		case "Korean":
			dayString = "일: ";
			mapStartText = dayVictory + " 일동안 사냥하세요";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			progressStyle.font = LocalizationFontGeneral;
			mapStartTextStyle.font = LocalizationFontGeneral;
			progressStyle.fontStyle = FontStyle.BoldAndItalic;
			mapStartTextStyle.fontStyle = FontStyle.BoldAndItalic;
			float koreanFontScaleMapStartText = 0.73f;
			progressStyle.fontSize = (int)(defaultProgressFontSize * koreanFontScaleMapStartText);
			mapStartTextStyle.fontSize = (int)(defaultMapStartTextFontSize * koreanFontScaleMapStartText);
			break;
		case "Latvian":
			// NO AVAILABLE FONT 
			break;
		case "Lithuanian":
			// NO AVAILABLE FONT 
			break;
		case "Norwegian":
			// NO AVAILABLE FONT 
			break;
		case "Polish":
			dayString = "Dzień: ";
			mapStartText = "Poluj przez " + dayVictory + " dni!";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			progressStyle.font = LocalizationFontGeneral;
			mapStartTextStyle.font = LocalizationFontGeneral;
			progressStyle.fontStyle = FontStyle.BoldAndItalic;
			mapStartTextStyle.fontStyle = FontStyle.BoldAndItalic;
			float polishFontScaleMapStartText = 0.56f;
			progressStyle.fontSize = (int)(defaultProgressFontSize * polishFontScaleMapStartText);
			mapStartTextStyle.fontSize = (int)(defaultMapStartTextFontSize * polishFontScaleMapStartText);
			break;
		case "Portuguese":
			dayString = "Dia: ";
			mapStartText = "Cace por " + dayVictory + " dias!";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			break;
		case "Romanian":
			dayString = "Zi: ";
			mapStartText = "Vânează zombii pentru " + dayVictory + " de zile";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			progressStyle.font = LocalizationFontTurkish;
			mapStartTextStyle.font = LocalizationFontTurkish;
			progressStyle.fontStyle = FontStyle.BoldAndItalic;
			mapStartTextStyle.fontStyle = FontStyle.BoldAndItalic;
			float romanianFontScaleMapStartText = 0.65f;
			float romanianFontScaleProgress = 0.55f;
			progressStyle.fontSize = (int)(defaultProgressFontSize * romanianFontScaleMapStartText);
			mapStartTextStyle.fontSize = (int)(defaultMapStartTextFontSize * romanianFontScaleProgress);
			break;
		case "Russian":
		case "Belarusian":
		case "Ukrainian":
			dayString = "День: ";
			mapStartText = dayVictory + "-дневная охота";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			progressStyle.font = LocalizationFontGeneral;
			mapStartTextStyle.font = LocalizationFontGeneral;
			progressStyle.fontStyle = FontStyle.BoldAndItalic;
			mapStartTextStyle.fontStyle = FontStyle.BoldAndItalic;
			float cyrillicFontScaleMapStartText = 0.59f;
			progressStyle.fontSize = (int)(defaultProgressFontSize * cyrillicFontScaleMapStartText);
			mapStartTextStyle.fontSize = (int)(defaultMapStartTextFontSize * cyrillicFontScaleMapStartText);
			break;
		case "SerboCroatian":
			// NO AVAILABLE FONT 
			break;
		case "Slovenian":
			// NO AVAILABLE FONT 
			break;
		case "Spanish":
			dayString = "Día: ";
			mapStartText = "Caza zombis durante " + dayVictory + " días";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			break;
		case "Swedish":
			dayString = "Dag: ";
			mapStartText = "Jaga zombier i " + dayVictory + " dagar";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			progressStyle.font = LocalizationFontTurkish;
			mapStartTextStyle.font = LocalizationFontTurkish;
			progressStyle.fontStyle = FontStyle.BoldAndItalic;
			mapStartTextStyle.fontStyle = FontStyle.BoldAndItalic;
			float swedishFontScaleMapStartText = 0.56f;
			progressStyle.fontSize = (int)(defaultProgressFontSize * swedishFontScaleMapStartText);
			mapStartTextStyle.fontSize = (int)(defaultMapStartTextFontSize * swedishFontScaleMapStartText);
			break;
		case "Thai":
			dayString = "วัน: ";
			mapStartText = "ล่าซอมบี้ " + dayVictory + " วัน";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			progressStyle.font = LocalizationFontTurkish;
			mapStartTextStyle.font = LocalizationFontTurkish;
			progressStyle.fontStyle = FontStyle.BoldAndItalic;
			mapStartTextStyle.fontStyle = FontStyle.BoldAndItalic;
			float thaiFontScaleMapStartText = 0.73f;
			progressStyle.fontSize = (int)(defaultProgressFontSize * thaiFontScaleMapStartText);
			mapStartTextStyle.fontSize = (int)(defaultMapStartTextFontSize * thaiFontScaleMapStartText);
			break;
		case "Turkish":
			dayString = "Gün: ";
			mapStartText = dayVictory + " Gün Boyunca Zombileri Avlayın!";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			progressStyle.font = LocalizationFontTurkish;
			mapStartTextStyle.font = LocalizationFontTurkish;
			progressStyle.fontStyle = FontStyle.BoldAndItalic;
			mapStartTextStyle.fontStyle = FontStyle.BoldAndItalic;
			float turkishFontScaleMapStartText = 0.56f;
			progressStyle.fontSize = (int)(defaultProgressFontSize * turkishFontScaleMapStartText);
			mapStartTextStyle.fontSize = (int)(defaultMapStartTextFontSize * turkishFontScaleMapStartText);
			break;
		case "Vietnamese":
			dayString = "Ngảy: ";
			mapStartText = "Đi săn " + dayVictory + " ngảy!";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			progressStyle.font = LocalizationFontGeneral;
			mapStartTextStyle.font = LocalizationFontGeneral;
			progressStyle.fontStyle = FontStyle.BoldAndItalic;
			mapStartTextStyle.fontStyle = FontStyle.BoldAndItalic;
			float vietnameseFontScaleMapStartText = 0.56f;
			progressStyle.fontSize = (int)(defaultProgressFontSize * vietnameseFontScaleMapStartText);
			mapStartTextStyle.fontSize = (int)(defaultMapStartTextFontSize * vietnameseFontScaleMapStartText);
			break;
		case "Hungarian":
			dayString = "Nap: ";
			mapStartText = "Vadássz zombikra " + dayVictory + " napig";
			mapStartTextStyle.fontSize = (int)(Screen.width * 0.076f);
			progressStyle.font = LocalizationFontTurkish;
			mapStartTextStyle.font = LocalizationFontTurkish;
			progressStyle.fontStyle = FontStyle.BoldAndItalic;
			mapStartTextStyle.fontStyle = FontStyle.BoldAndItalic;
			float hungarianFontScaleMapStartText = 0.62f;
			progressStyle.fontSize = (int)(defaultProgressFontSize * hungarianFontScaleMapStartText);
			mapStartTextStyle.fontSize = (int)(defaultMapStartTextFontSize * hungarianFontScaleMapStartText);
			break;
		default:
		break;
		}
	}

	void Start () {
		// CurrentStage & CurrentDay
		stageCurrent = 0;
		dayCurrent = 0; // set zero at start (no bonus)
		dayNext = 2;
		mapJustUnlocked = false;
		noMoreUpdates = false;
		
		// Set Up Reference to Pause-Script-Object
		pauseObject = FindObjectOfType(typeof(Pause)) as Pause;
		bossHPObject = FindObjectOfType(typeof(HealthBarBoss)) as HealthBarBoss;
		
		// Setup Auto Targets
		targetObjects = FindObjectsOfType(typeof(Target)) as Target[];
		trapObjects = FindObjectsOfType(typeof(TargetTrap)) as TargetTrap[];
		healthObjects = FindObjectsOfType(typeof(TargetHealth)) as TargetHealth[];

		// Initialize Arrays
		mapUnlocked = new string[10];
		mapUnlocked[0] = "MapUnlocked01";
		mapUnlocked[1] = "MapUnlocked02";
		mapUnlocked[2] = "MapUnlocked03";
		mapUnlocked[3] = "MapUnlocked04";
		mapUnlocked[4] = "MapUnlocked05";
		mapUnlocked[5] = "MapUnlocked06";
		mapUnlocked[6] = "MapUnlocked07";
		mapUnlocked[7] = "MapUnlocked08";
		mapUnlocked[8] = "MapUnlocked09";
		mapUnlocked[9] = "MapUnlocked10";

		gpgAchievementStrings = new string[10];
		gpgAchievementStrings[0] = "GPG_ACHIEVEMENT_ID_01";
		gpgAchievementStrings[1] = "GPG_ACHIEVEMENT_ID_02";
		gpgAchievementStrings[2] = "GPG_ACHIEVEMENT_ID_03";
		gpgAchievementStrings[3] = "GPG_ACHIEVEMENT_ID_04";
		gpgAchievementStrings[4] = "GPG_ACHIEVEMENT_ID_05";
		gpgAchievementStrings[5] = "GPG_ACHIEVEMENT_ID_06";
		gpgAchievementStrings[6] = "GPG_ACHIEVEMENT_ID_07";
		gpgAchievementStrings[7] = "GPG_ACHIEVEMENT_ID_08";
		gpgAchievementStrings[8] = "GPG_ACHIEVEMENT_ID_09";
		gpgAchievementStrings[9] = "GPG_ACHIEVEMENT_ID_10";

		iosAchievementStrings = new string[10];
		iosAchievementStrings[0] = "0";
		iosAchievementStrings[1] = "1";
		iosAchievementStrings[2] = "2";
		iosAchievementStrings[3] = "3";
		iosAchievementStrings[4] = "4";
		iosAchievementStrings[5] = "5";
		iosAchievementStrings[6] = "6";
		iosAchievementStrings[7] = "7";
		iosAchievementStrings[8] = "8";
		iosAchievementStrings[9] = "9";
		
		// Setup WaitFors
		mapCurrent = store.GetIntVariable((int)StoreScript.ELVariables.mapSelected);
		int diffSelected = store.GetIntVariable((int)StoreScript.ELVariables.gameDifficulty);
		if(diffSelected == 1){
			waitInSecondsForNextDay = 3.9f + (mapCurrent / 7.5f);
		} else if(diffSelected == 2){
			waitInSecondsForNextDay = 3.0f + (mapCurrent / 7.5f);
		} else {
			waitInSecondsForNextDay = 4.8f + (mapCurrent / 7.5f);
		}

		Debug.Log ("waitInSecondsForNextDay: " + waitInSecondsForNextDay);
		StartCoroutine(DayUpCoroutine()); // Starts Day Up Coroutine
		
		// Start Map Name Start Text
		mapStartTextStyle.normal.textColor = Color.white; // init color settings to make use of low color alpha
		mapStartTextInterpolating = true;
		mapStartTextInterpolationT = 1.0f;
	}

	void Update () {
		if(!noMoreUpdates && dayCurrent >= dayVictory){
			mapAlreadyUnlockedCheck = PlayerPrefs.GetInt(mapUnlocked[mapCurrent]);
			if(mapAlreadyUnlockedCheck == 0){
				PlayerPrefs.SetInt(mapUnlocked[mapCurrent], 1);
				mapJustUnlocked = true;
				// Get next hunt where lastMapUnlocked is unlocked (0 - 9).
				if(PlayerPrefs.GetInt("LastMapUnlocked") < mapCurrent){
					PlayerPrefs.SetInt("LastMapUnlocked", mapCurrent);
				}
			}
			noMoreUpdates = true;
			pauseObject.GameOver(true, mapJustUnlocked);
			bossHPObject.SetGameOver();
		}
		if(!achievementThirtyDaysGiven && dayCurrent >= 30){
			if(Application.platform == RuntimePlatform.Android){
				Social.ReportProgress(gpgAchievementStrings[mapCurrent], 100.0, (bool success) => {
					if (success) {
						Debug.Log ("Achievement " + (mapCurrent + 1) + " successfully given");
					} else {
						Debug.Log ("Achievement " + (mapCurrent + 1) + " was not given");
					}
				});
			} else if(Application.platform == RuntimePlatform.IPhonePlayer){
				#if UNITY_IOS && !UNITY_EDITOR
				_ReportAchievement(iosAchievementStrings[mapCurrent], 100.0f); 
				#endif
			}
			// Next Achievement
			achievementThirtyDaysGiven = true;
		}
		if(!achievementSixtyDaysGiven && dayCurrent >= 60 && mapCurrent >= 5){
			
			if(Application.platform == RuntimePlatform.Android){
				// Achievement 10	
				Social.ReportProgress("GPG_ACHIEVEMENT_ID_60_DAYS", 100.0, (bool success) => {
					if (success) {
						Debug.Log ("Achievement for 60 days successfully given");
					} else {
						Debug.Log ("Achievement for 60 days was not given");
					}
				});
			} else if (Application.platform == RuntimePlatform.IPhonePlayer){
				#if UNITY_IOS && !UNITY_EDITOR
				_ReportAchievement("10", 100.0f);
				#endif
			}
			// Next Achievement
			achievementSixtyDaysGiven = true;
		}
		if(!achievementNinetyDaysGiven && dayCurrent >= 90 && mapCurrent == 9){
			if(Application.platform == RuntimePlatform.Android){
			// Achievement 11
			Social.ReportProgress("GPG_ACHIEVEMENT_ID_90_DAYS", 100.0, (bool success) => {
				if (success) {
					Debug.Log ("Achievement for 90 days successfully given");
				} else {
					Debug.Log ("Achievement for 90 days was not given");
						}
				});
			} else if(Application.platform == RuntimePlatform.IPhonePlayer){
				#if UNITY_IOS && !UNITY_EDITOR
				_ReportAchievement("11", 100.0f);
				#endif
			}
			// Next Achievement
			achievementNinetyDaysGiven = true;
		}
		if(!paused){
			// Update Start Text mapStartText
			if(mapStartTextInterpolating){
				mapStartTextInterpolationT -= 0.025f;
				mapStartTextPositionCurrent = Mathf.Lerp(mapStartTextPosition, mapStartTextPositionOutside, mapStartTextInterpolationT);
				if(mapStartTextInterpolationT <= 0.0f){
					mapStartTextInterpolating = false;
					if(PlayerPrefs.GetInt("SoundMuted") == 0){
						GetComponent<AudioSource>().Play();
					}
				}
			}else if(!mapStartTextInterpolatingLeftDone && !mapStartTextInterpolatingLeft){
				mapStartTextPositionInCounter++;
				if(mapStartTextPositionInCounter > 180){
					mapStartTextInterpolatingLeft = true;
				}
			}else if(!mapStartTextInterpolatingLeftDone){
				mapStartTextInterpolationT += 0.025f;
				mapStartTextPositionCurrent = Mathf.Lerp(mapStartTextPosition, mapStartTextPositionOutsideLeft, mapStartTextInterpolationT);
				if(mapStartTextInterpolationT >= 1.0f){
					mapStartTextInterpolatingLeftDone = true;
				}
			}
		}
	}

	// Updates the progress bar and the day indicator
	void OnGUI () {
		GUI.depth = 2;
		if(stringsBackwards){
			GUI.Button (new Rect (Screen.width * 0.63f, Screen.height * 0.001f, Screen.width * 0.25f, Screen.width * 0.08f), dayCurrent + " / " + dayVictory + dayString, progressStyle);
		}else{
			GUI.Button (new Rect (Screen.width * 0.63f, Screen.height * 0.001f, Screen.width * 0.25f, Screen.width * 0.08f), dayString + dayCurrent + " / " + dayVictory, progressStyle);
		}
		if(!paused){
			GUI.Button (new Rect (mapStartTextPositionCurrent, Screen.height * 0.875f, Screen.width, Screen.width * 0.145f), mapStartText, mapStartTextStyle);
		}
	}

	public void StageUp(){} // not in use
	
	public int GetDays(){
		return dayCurrent;
	}

	// A day passes every waitInSecondsForNextDay seconds, unless a boss fight is running
	private IEnumerator DayUpCoroutine () {
		yield return new WaitForSeconds(waitInSecondsForNextDay);
		if(!bossFight){
			dayCurrent++;
			Debug.Log ("DayUpCoroutine - day " + dayCurrent);
			if(dayCurrent == 5){
				foreach (Target target in targetObjects)
				{
					target.moveSpeedUp();
				}
				foreach (TargetTrap trap in trapObjects)
				{
					trap.moveSpeedUp();
				}
				foreach (TargetHealth health in healthObjects)
				{
					health.moveSpeedUp();
				}
			}
			if(dayCurrent == 10){
				foreach (Target target in targetObjects)
				{
					target.moveSpeedUp();
				}
				foreach (TargetTrap trap in trapObjects)
				{
					trap.moveSpeedUp();
				}
				foreach (TargetHealth health in healthObjects)
				{
					health.moveSpeedUp();
				}
			}
			if(dayCurrent == 15){
				foreach (Target target in targetObjects)
				{
					target.moveSpeedUp();
				}
				foreach (TargetTrap trap in trapObjects)
				{
					trap.moveSpeedUp();
				}
				foreach (TargetHealth health in healthObjects)
				{
					health.moveSpeedUp();
				}
			}
			if(dayCurrent == 20){
				foreach (Target target in targetObjects)
				{
					target.moveSpeedUp();
				}
				foreach (TargetTrap trap in trapObjects)
				{
					trap.moveSpeedUp();
				}
				foreach (TargetHealth health in healthObjects)
				{
					health.moveSpeedUp();
				}
			}
			if(dayCurrent == 25){
				foreach (Target target in targetObjects)
				{
					target.moveSpeedUp();
				}
				foreach (TargetTrap trap in trapObjects)
				{
					trap.moveSpeedUp();
				}
				foreach (TargetHealth health in healthObjects)
				{
					health.moveSpeedUp();
				}
			}
		}
		StartCoroutine(DayUpCoroutine()); // Repeat Coroutine
	}

	// Events
	public void OnPauseGame(){	paused = true; }
	public void OnResumeGame(){	paused = false; }

	// Boss
	public void BossFightOn(){ bossFight = true; }
	public void BossFightOff(){ bossFight = false; }
}
