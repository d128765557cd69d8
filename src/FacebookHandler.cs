/*
 * Wraps the Facebook SDK for a Unity game as a lazily created singleton that survives scene loads.
 * The first read of Instance runs the init step, which builds a GameObject, attaches this
 * component so Awake picks a localized invite text, and then swaps in a step that just returns the
 * stored instance. After login, OnLoggedIn fires two independent Graph API requests. One fills the
 * static profile, Username and friends list, and the other resolves and downloads the player's
 * picture into UserTexture. InviteFriends opens an app request dialog with the localized message.
 */
using UnityEngine;
using System;
using System.Net;
using Facebook;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

// This class handles the Facebook functions
public class FacebookHandler : MonoBehaviour{
    public Font LocalizationFontGeneral; public Font LocalizationFontTurkish;
    public bool IsConnected;
    public bool EnableFacebook;
	//----------- Private members ----------

	// ------ Private properties -------
	private static FacebookHandler instance;
	private static List<object> friends = null;
	private static Dictionary<string,string> profile = null;
	private static List<object> scores = null;
	private static Dictionary<string,Texture> friendImages = new Dictionary<string,Texture>();
	/// <summary>
	/// Runs once. AddComponent runs Awake on the new active object before the next line executes,
	/// and pointing current at then makes every later Instance read skip creation.
	/// </summary>
	private static InstanceStep init = () => {
		var go = new GameObject("FacebookManager");
		instance = go.AddComponent<FacebookHandler>();
		instance.highScore = null;
		current = then;
		return instance;
	};

	private static InstanceStep then = () => {
		return instance;
	};

	/// <summary>
	/// Static initializers run in text order, so init is already assigned when current copies it.
	/// </summary>
	private static InstanceStep current = init;
	private static InstanceStep gr;
	private static InstanceStep gs;
	private string friendName;
	private string friendID;
	private string username;
	public static Texture UserTexture;
	private int? highScore;
	private string inviteMessageString = "Become a Zombie Hunter!";
	private string inviteTitleString = "American Zombie Hunter";

	private delegate FacebookHandler InstanceStep();

	//---------- Initialization -------------
	// Use this for initialization
	void Awake () {
        // Matches the Unity SystemLanguage name. Languages with an empty branch or no branch keep
        // the English default from the field initializer, and the title string is only ever set
        // there.
        string s = Application.systemLanguage.ToString();
        if (s == "Afrikaans") {
        }

        else if (s == "Arabic") {
            // The Arabic text is stored with its characters in reversed order via ReverseString.
            inviteMessageString = ReverseString("كن قناص زومبي !");
        }

        else if (s == "Catalan") {
        }

        else if (s == "Chinese" || s == "ChineseSimplified") {
            inviteMessageString = "成为一名僵尸猎手！";
        }

        else if (s == "ChineseTraditional") {
            inviteMessageString = "成為一名僵尸獵手！";
        }

        else if (s == "Czech" || s == "Slovak") {
            inviteMessageString = "Staňte se Lovcem Zombií!";
        }

        else if (s == "Danish")
        {
        }

        else if (s == "Dutch") {
            inviteMessageString = "Wordt een Zombie Jager!";
        }

        else if (s == "Estonian")
        {
        }

        else if (s == "Finnish")
        {
        }

        else if (s == "French") //France
        {
            inviteMessageString = "Devenez un chasseur de Zombie !";
        }

        else if (s == "German") {
            inviteMessageString = "Werde ein Zombie Jäger!";
        }

        else if (s == "Greek") {
            inviteMessageString = "Γίνε Κυνηγός Ζόμπι!";
        }

        else if (s == "Hebrew")
        {
        }

        else if (s == "Indonesian") // language = id
        {
            inviteMessageString = "Jadilah seorang Pemburu Zombie!";
        }

        else if (s == "Italian") {
            inviteMessageString = "Diventa un Cacciatore di Zombie!";
        }

        else if (s == "Japanese") {
            inviteMessageString = "さあ、君はもうゾンビハンターだ！";
        }

        else if (s == "Korean") {
            inviteMessageString = "좀비 사냥꾼이 되세요!";
        }

        else if (s == "Latvian")
        {
        }

        else if (s == "Lithuanian")
        {
        }

        else if (s == "Norwegian")
        {
        }

        else if (s == "Polish") {
            inviteMessageString = "Zostań Myśliwym Zombie!";
        }

        else if (s == "Portuguese") {
            inviteMessageString = "Torne-se um Caçador de Zumbis!";
        }

        else if (s == "Romanian") {
            inviteMessageString = "Devino vânător de zombi!";
        }

        else if (s == "Russian" || s == "Belarusian" || s == "Ukrainian")
        {
            inviteMessageString = "Становитесь охотником на зомби!";
        }

        else if (s == "SerboCroatian")
        {
        }

        else if (s == "Slovenian")
        {
        }

        else if (s == "Spanish")
        {
            inviteMessageString = "¡Conviértete en un cazador de zombis!";
        }

        else if (s == "Swedish")
        {
            inviteMessageString = "Bli en Zombiejägare!";
        }

        else if (s == "Thai") {
            inviteMessageString = "เป็นนักล่าซอมบี้";
        }

        else if (s == "Turkish") {
            inviteMessageString = "Bir Zombi Avcısı ol!!";
        }

        else if (s == "Vietnamese") {
            inviteMessageString = "Hãy trở thảnh một Thợ săn Zombie!";
        }

        else if (s == "Hungarian") {
            inviteMessageString = "Válj Te is zombivadásszá!";
        }

        // Keeps the manager alive across scene loads so the object behind the static instance is
        // not destroyed.
        DontDestroyOnLoad(this);
	}
	
	public static FacebookHandler Instance {
		get {
			// The first call creates the manager, and later calls return the cached one.
			return current();
		}
	}
	
	public static string Username {
		get {
			return Instance.username;
		}
		set {
			Instance.username = value;
		}
	}

	public static string FriendID {
		get {
			return Instance.friendID;
		}
		set {
			Instance.friendID = value;
		}
	}

	public static string FriendName {
		get {
			var inst = Instance;
			// Falls back to a fixed placeholder name while no friend name has been set.
			return inst.friendName == null ? "Blue Guy" : inst.friendName;
		}
		set {
			Instance.friendName = value;
		}
	}
    //Checks if there's a valid Internet Connection. Returns false if there's no Connection.
    public static bool CheckNetConnection() {
        try
        {
            // Treats successful resolution of a fixed host name as connectivity. Any exception,
            // including a DNS failure, yields false, and the call blocks until the lookup ends.
            Dns.GetHostEntry("www.google.com");
            return true;
        }
        catch
        {
            return false;
        }

    }

    private static string ReverseString(string s)
    {
        // Reverses UTF-16 code units one by one, so "abc" becomes "cba".
        char[] charArray = s.ToCharArray();
        Array.Reverse(charArray);
        return new string(charArray);
    }

	//------- Callbacks ---------

	// This is called after the user is successfully logged in

	public void OnLoggedIn(){
        Util.Log("Logged in. ID: " + FB.UserId);
        // The profile and picture requests run side by side and may finish in either order. The
        // query asks for the first name and up to 100 friends' first names and ids.
        FB.API("/me?fields=id,first_name,friends.limit(100).fields(first_name,id)", Facebook.HttpMethod.GET, this.APICallback);

        // Requests the 128x128 picture of the logged-in user, and the downloaded texture ends up
        // in MyPictureCallback.
        this.LoadPictureAPI(Util.GetPictureURL("me", 128, 128, null), MyPictureCallback);
	}

    // This is called after the user info is downloaded
    private void APICallback(FBResult result) {
        Util.Log("APICallback");

        if (result.Error != null) {
            Util.LogError(result.Error);
            // Let's just try again
            FB.API("/me?fields=id,first_name,friends.limit(100).fields(first_name,id)", Facebook.HttpMethod.GET, this.APICallback);
            return;
        }

        // Both deserializers read the same response text. The Dictionary indexer throws
        // KeyNotFoundException if first_name is absent from the parsed profile.
        profile = Util.DeserializeJSONProfile(result.Text);
        UnityEngine.Debug.Log("- profile - first_name: " + profile["first_name"]);
        Username = profile["first_name"];

        friends = Util.DeserializeJSONFriends(result.Text);
        UnityEngine.Debug.Log("- profile - friends: " + friends);
	}

	void MyPictureCallback(Texture texture) {
		Util.Log("MyPictureCallback");
		// Null comes only from a failed download in LoadPictureEnumerator, since a failed Graph
		// lookup in LoadPictureAPI never calls back. The retry repeats both the lookup and the
		// download.
		if(texture == null) {
			// Let's just try again
            LoadPictureAPI(Util.GetPictureURL("me", 128, 128, null), MyPictureCallback);
			return;
		}
		UserTexture = texture;
	}

	//--------------- Picture helpers ------------

	private IEnumerator LoadPictureEnumerator(string url, LoadPictureCallback callback) {
		var www = new WWW(url);
		// Suspends the coroutine until the request completes.
		yield return www;
		// Passes null instead of a texture whenever the request reports any error text.
		callback(string.IsNullOrEmpty(www.error) ? www.texture : null);
		www.Dispose();
	}

	private void LoadPictureAPI(string url, LoadPictureCallback callback){
		// Works in two steps: the Graph response holds the picture's source URL, which a coroutine
		// on this component then downloads. On an API error only a log entry is made, and callback
		// is not called.
		FB.API(url, Facebook.HttpMethod.GET, result => {
			if (result.Error != null) {
				Util.LogError(result.Error);
				return;
			}
			string src = Util.DeserializePictureURLString(result.Text);
			StartCoroutine(LoadPictureEnumerator(src, callback));
		});
	}

	/// <summary>
	/// Skips the Graph lookup and downloads url directly.
	/// </summary>
	private void LoadPictureURL(string url, LoadPictureCallback callback){
		StartCoroutine(LoadPictureEnumerator(url, callback));
	}

	private delegate void LoadPictureCallback(Texture texture);
	// ------------- Public functions ---------------

	// This posts a dialog for inviting friends
	public void InviteFriends(){
        Debug.Log("- Inviting friends");
		// Opens the request dialog with no preset recipients, filters or exclusions, at most 50
		// recipients and an empty data payload.
		FB.AppRequest(inviteMessageString, //Msg to display
					null, //to
					null, //filters
					null, //excluded ids
					50, //max recipients
					string.Empty, //data
					inviteTitleString, //Request title
					this.InviteCallback);
	}

	// This is called after the user closes the invite dialog
	private void InviteCallback(FBResult response){
        // Only logs the raw response text, so sent and cancelled dialogs are handled the same way.
        UnityEngine.Debug.Log("- Invite finished - response.Text: " + response.Text);
	}
}
