/*
 * Runs the main menu scene. Update counts seconds since load, plays the door sound once, then
 * slides the splash doors open. Each button plays a click and toggles a panel. Mode buttons set
 * ChooseGameType.Level and load a scene through LoadScene. Both the local and the online entry
 * pass through GameVersionWithInternet, which probes connectivity, compares GameVersion with a
 * number fetched from a server, and then opens the local-type panel or connects to the online
 * lobby. Static flags keep their values across scene loads and decide whether the splash is
 * skipped and the online panel opens at once. The online score is kept encrypted in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Text.RegularExpressions;
using ArabicSupport;

public class MainMenuManager : MonoBehaviour
{
	/// <summary>
	/// Scene references set in the Inspector. BackMusicGO is replaced in Awake by a lookup by name.
	/// Several panels are reached by child index (child 0 of PleaseWaitWindowFather and
	/// LocalGameTypeGO, children 3 and 4 of OnlineMenuWindow), so reordering those children changes
	/// what these calls switch.
	/// </summary>
	public GameObject SplashScreen,MenuGO,TutorialGO,AudioGO,LoginScreen,AboutScreen,InfoLoginScreen,FBBTNMainMenu,NoInternetWindow,BackMusicGO,NetworkGO,NewGameBTNGO,LocalGameTypeGO,LocalXBTNGO
	,TranceGO,OnlineGO,OnlineMenuWindow,BlackFukinScreen,PleaseWaitWindowFather,QuitWindowGO,SameNameWindowGO,UpdateWindowsGO,SlashSign,PlayScreen,ChatScreen,ChatTextArea,FBLoginRequired,AdmobGO;
	/// <summary>
	/// ShowCounter is seconds since the menu started, added to in Update. Once it passes
	/// HideSplashAfter, the doors are moved every frame.
	/// </summary>
	public float ShowCounter,HideSplashAfter,ShowSlideMenuAfter,SlidingSpeed=.8f;
	AudioSource audioSrc;
	/// <summary>
	/// Tutorial slide index, kept between 1 and 7 by NEXTBTNClicked and BACKBTNClickedMenu.
	/// </summary>
	int TutorialNumber =1;
	/// <summary>
	/// DoorOpenOne makes the door sound play a single time per menu instance.
	/// </summary>
	bool DoorOpenOne,SlideInOnce,SlideOutOnce,SlideOutOnce2,OnlineslideOutOnce;
	/// <summary>
	/// Volume scale passed to PlayOneShot for the door sound.
	/// </summary>
	float DoorOpenFXVoluem =0.25f;
	float PlaceOut =20;
	public AudioClip BtnClickedFX,DoorOpenFX;
	public GameObject [] TutorialScreens;
	AsyncOperation async;
	/// <summary>
	/// If this is below the value returned by the version service, the update window is shown
	/// instead of continuing.
	/// </summary>
	int GameVersion=17;
	/// <summary>
	/// subject and body become EXTRA_SUBJECT and EXTRA_TEXT of the Android share intent.
	/// </summary>
	string subject = "https://play.google.com/store/apps/details?id=com.example.boardgame";
	string body = "https://play.google.com/store/apps/details?id=com.example.boardgame";

	/// <summary>
	/// Static, so it survives scene loads. When true at Awake the door sprites are hidden, and
	/// Start skips the Facebook button setup. Every game-scene path sets it back to false.
	/// </summary>
	public static bool ShowOnlineMenuKey;
	NetworkManager networkManagerScript;
	OnlineManager onlineManagerScript;
	public InputField RoomNameTxt,MessagesInputField,ChatInput;
	public Text OnlineScoreTXT;
	int NameSubmitted=0;
	string MyPlayerName;
	StandardEncryptor StandardEncryptors;
	/// <summary>
	/// When ShowInterNetPanelDirectly is true at Start, the doors snap open and the online flow
	/// begins. It is then cleared so this happens once.
	/// </summary>
	public static bool ShowInterNetPanelDirectly=false,SetAccepted=false;
	string ChatInputNoEmojy;
	/// <summary>
	/// OnlineMenuWindowOnce stops repeated lobby joins from reactivating the window until
	/// OnlineXBTN clears it. hideWaiting keeps the wait panel up after a room is created.
	/// </summary>
	bool OnlineMenuWindowOnce,hideWaiting =false;
	public static bool IsFukinServer=false;
	public static string OtherPlayerFinalID="";
	void Awake ()
	{
		SetAccepted = false;
		// GetInt returns 0 when the key has never been saved.
		NameSubmitted = PlayerPrefs.GetInt ("NameSubmitted");
		GameObject NetworkObjectGO = GameObject.Find ("NetworkManager");
		// Objects are found by name, so the scene must contain objects called NetworkManager,
		// AudioListenerGo and OnlineManager, or these GetComponent calls throw. Awake runs before
		// Start, so these references are set before any button can fire.
		networkManagerScript = NetworkObjectGO.GetComponent<NetworkManager> ();
		// Keeps the device screen on while the menu is open.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		BackMusicGO = GameObject.Find ("AudioListenerGo");
		audioSrc = GetComponent<AudioSource> ();
		BackMusicGO.GetComponent<AudioSource> ().enabled = true;
		if (ShowOnlineMenuKey == true) {
			// Returning straight to the online menu hides both door sprites, so the splash is not
			// seen.
			SplashScreen.transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = false;
			SplashScreen.transform.GetChild (1).GetComponent<SpriteRenderer> ().enabled = false;
		}
		onlineManagerScript = GameObject.Find ("OnlineManager").GetComponent<OnlineManager> ();
		// The join button (child 4) stays hidden until ShowFukinJoinBTN is called.
		OnlineMenuWindow.transform.GetChild (4).gameObject.SetActive (false);
	}

	// Use this for initialization
	void Start ()
	{
		// Must be created before OnlineScoreForOnlineWindows, which encrypts and decrypts with it.
		StandardEncryptors = new StandardEncryptor ();
		if (ShowOnlineMenuKey == false) {
			// Update also hides this button once a login completes later.
			if (Facebook.Unity.FB.IsLoggedIn == true) {
				FBBTNMainMenu.SetActive (false);
			} else {
				FBBTNMainMenu.SetActive (true);
			}
		}



		OnlineScoreForOnlineWindows ();
		// AudioListener.pause is static and outlives scene loads, so the slash icon is restored
		// from it here.
		if (AudioListener.pause == true) {
			SlashSign.SetActive (true);
		}
		SetOnlineChatPlayerName ();



		if (ShowInterNetPanelDirectly == true) {
			SplashScreenFadeOut ();
			OnlineBTN ();
			ShowInterNetPanelDirectly = false;
		}
	}

	public void SetOnlineChatPlayerName ()
	{
		// PlayerPrefs.GetString returns an empty string for a missing key, so players who have not
		// logged in get the fixed name. ArabicFixer.Fix reshapes Arabic text for display.
		if (PlayerPrefs.GetString ("FBUserName").Length > 0) {
			MyPlayerName = ArabicFixer.Fix (PlayerPrefs.GetString ("FBUserName"));
		} else {
			MyPlayerName = "Player";
		}
	}

	public void ChatEnter ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		// Empty input sends nothing.
		if (ChatInput.text.Length > 0) {
			// \p{Cs} matches UTF-16 surrogate code units, so any character outside the Basic
			// Multilingual Plane (most emoji) is removed. For example, "hi 😀" becomes "hi ". Input
			// made only of such characters still sends an empty string.
			ChatInputNoEmojy = Regex.Replace (ChatInput.text, @"\p{Cs}", string.Empty); 
			GetComponent<FireBaseScript> ().EnterChatInFireBase (ChatInputNoEmojy);
			ChatInput.text = string.Empty;
		}
	}

	public void ChatTabBTN ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		// Chat needs a stored Facebook user id. Without one, a notice shows for 2.5 seconds
		// instead.
		if (ChatScreen.activeSelf == false) {
			//Check For Logged in
			if (PlayerPrefs.GetString ("FBUserID").Length > 0) {
					PlayScreen.SetActive (false);
					ChatScreen.SetActive (true);
			} else {
				// Started by name, so the string must match the method name exactly.
				StartCoroutine ("ShowFBLoginRequeird");
			}
		}
	}

	IEnumerator ShowFBLoginRequeird ()
	{
		FBLoginRequired.SetActive (true);
		yield return new WaitForSeconds (2.5f);
		FBLoginRequired.SetActive (false);
	}

	public void PlayTabBTN ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		if (PlayScreen.activeSelf == false) {
			PlayScreen.SetActive (true);
			ChatScreen.SetActive (false);
		}
	}

	public void UpdateNOWXBTN ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		UpdateWindowsGO.SetActive (false);
	}

	/// <summary>
	/// Callers must pass this to StartCoroutine; calling it directly runs nothing.
	/// </summary>
	public IEnumerator SameNameWindowFun ()
	{
		SameNameWindowGO.SetActive (true);
		yield return new WaitForSeconds (2.5f);
		SameNameWindowGO.SetActive (false);
	}

	public void YesQuitBTN ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		Application.Quit ();
	}

	public void NoQuitBTN ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		QuitWindowGO.SetActive (false);
	}

	public void JustaFukinClickSound ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
	}


	public void OnlineBTN ()
	{
		// The default room name is the Facebook name, or a random number from 1 to 999998, because
		// the int overload of Random.Range excludes its upper bound.
		if (PlayerPrefs.GetString ("FBUserName").Length > 0) {
			RoomNameTxt.text = PlayerPrefs.GetString ("FBUserName") ;
		} else {
			RoomNameTxt.text = Random.Range (1, 999999).ToString ();
		}
			
		RoomNameTxt.text = ArabicFixer.Fix(RoomNameTxt.text);
		// When called from Start during a direct return, the click sound is skipped.
		if (ShowInterNetPanelDirectly == false) {
			audioSrc.PlayOneShot (BtnClickedFX);
		}
		PleaseWaitWindowFather.transform.GetChild (0).gameObject.SetActive (true);
		// 2 selects the online branch of the version check.
		StartCoroutine (GameVersionWithInternet (2));
	}

	public void JoinnedLobby ()
	{
		StartCoroutine (JoinnedLobbyCourotine ());
	}

	IEnumerator JoinnedLobbyCourotine ()
	{
		// Skipped after a room was created, so the wait panel stays up while the game scene loads.
		if (hideWaiting == false) {
			PleaseWaitWindowFather.transform.GetChild (0).gameObject.SetActive (false);
		}
		if (OnlineMenuWindowOnce == false) {
			OnlineMenuWindow.SetActive (true);
			OnlineMenuWindowOnce = true;
		}
		BlackFukinScreen.SetActive (true);
		yield return new WaitForSeconds (1f);
		// The create button (child 3) becomes usable one second after the lobby opens. OnlineXBTN
		// disables it again.
		OnlineMenuWindow.transform.GetChild (3).GetComponent<Button> ().interactable = true;

	}

	//For Fukin Scrollview Join BTN
	public void ShowFukinJoinBTN ()
	{
		OnlineMenuWindow.transform.GetChild (4).gameObject.SetActive (true);
	}

	public void HideFukinJoinBTN ()
	{
		OnlineMenuWindow.transform.GetChild (4).gameObject.SetActive (false);
	}


	public void OnlineCreateBTN ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		// An empty room name does nothing.
		if (RoomNameTxt.text.Length > 0) {
			StartCoroutine (OnlineCreateBTNCouroutin ());
		}


	}

	IEnumerator OnlineCreateBTNCouroutin ()
	{
		yield return new WaitForSeconds (.1f);
		OnlineMenuWindow.SetActive (false);
		BlackFukinScreen.SetActive (false);
		hideWaiting = true;
		PleaseWaitWindowFather.transform.GetChild (0).gameObject.SetActive (true);
		// NetworkGO is destroyed before the online game is created and the scene changes.
		// CreatedRoomName is a static that OnlineManager receives before PunCreateOnlineGame is
		// called.
		Destroy (NetworkGO);
		OnlineManager.CreatedRoomName = RoomNameTxt.text;
		onlineManagerScript.PunCreateOnlineGame ();
		ShowOnlineMenuKey = false;
		// Level 3 with scene 3 marks an online match.
		ChooseGameType.Level = 3;
		yield return new WaitForSeconds (.1f);
		StartCoroutine (LoadScene (3));
	}

	public void OnlineJoinBTN ()
	{
		StartCoroutine (JoinCor ());
	}

	IEnumerator JoinCor ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		OnlineMenuWindow.SetActive (false);
		BlackFukinScreen.SetActive (false);
		Destroy (NetworkGO);
		// Same sequence as creating a room, but without setting a room name.
		onlineManagerScript.PunJoinOnlineGame ();
		yield return new WaitForSeconds (.01f);
		ShowOnlineMenuKey = false;
		ChooseGameType.Level = 3;
		StartCoroutine (LoadScene (3));
	}

	//Trance Menu

	bool trancebool;

	public void ToggleTrance ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		// The animator's isShow parameter follows this flag, so each press flips the panel.
		trancebool = !trancebool;
		TranceGO.GetComponent<Animator> ().SetBool ("isShow", trancebool);
	}

	public void JoinGameBTN ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		networkManagerScript.JoinGame ();

	}

	public void RemoveOnlineGO ()
	{
		Destroy (OnlineGO);
	}



	public void LocalBTN ()
	{
		PleaseWaitWindowFather.transform.GetChild (0).gameObject.SetActive (true);
		StartCoroutine (LocalBTNCourotine ());
	}

	IEnumerator LocalBTNCourotine ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		// Connectivity probe. On success GameVersionWithInternet probes again before fetching the
		// version.
		WWW www = new WWW ("https://www.google.com");
		yield return www;
		if (www.error != null) {
			yield return new WaitForSeconds (.5f);
			PleaseWaitWindowFather.transform.GetChild (0).gameObject.SetActive (false);
			NoInternetWindow.SetActive (true);
		} else {
			// 1 selects the local branch.
			StartCoroutine (GameVersionWithInternet (1));
		}
	}

	public void LocalXBTN ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		LocalGameTypeGO.transform.GetChild (0).gameObject.SetActive (false);
	}

	public void CreateGameBTN ()
	{
		Destroy (OnlineGO);
		audioSrc.PlayOneShot (BtnClickedFX);
		networkManagerScript.StartServer ();
		ShowOnlineMenuKey = false;
		// Level 2 with scene 2 starts this device as a server.
		ChooseGameType.Level = 2;
		StartCoroutine (LoadScene (2));

	}

	/// <summary>
	/// LocalOrOnline 1 means local; any other value means online. Example with GameVersion 17: the
	/// server says "18", so the update window opens. It says "17", so the flow continues. It says
	/// "abc", so TryParse fails and the no-internet window is shown.
	/// </summary>
	IEnumerator GameVersionWithInternet (int LocalOrOnline)
	{
		WWW www = new WWW ("https://www.google.com");
		yield return www;
		if (www.error != null) {
			yield return new WaitForSeconds (.5f);
			PleaseWaitWindowFather.transform.GetChild (0).gameObject.SetActive (false);
			NoInternetWindow.SetActive (true);
		} else {
			WWW wwwText = new WWW ("http://version-host.example/boardgame/v.php");
			yield return wwwText;
			AppVersion result = AppVersion.CreateFromJSON (wwwText.text);
			int NewestVersion;
			if (!int.TryParse (result.v, out NewestVersion)) {
				PleaseWaitWindowFather.transform.GetChild (0).gameObject.SetActive (false);
				NoInternetWindow.SetActive (true);
			} else if (GameVersion < NewestVersion) {
				PleaseWaitWindowFather.transform.GetChild (0).gameObject.SetActive (false);
				UpdateWindowsGO.SetActive (true);
			} else {
				if (LocalOrOnline == 1) {
					PleaseWaitWindowFather.transform.GetChild (0).gameObject.SetActive (false);
					LocalGameTypeGO.transform.GetChild (0).gameObject.SetActive (true);
				} else {
					// Online path: load Firebase, show the play tab rather than chat, connect, and
					// then open the lobby, which also hides the wait panel.
					GetComponent<FireBaseScript> ().LoadFireBase ();
					PlayScreen.SetActive (true);
					ChatScreen.SetActive (false);
					onlineManagerScript.ConnectToFireBase ();
					JoinnedLobby ();
				}

			}
		}

	}

	public void UpdateNOW ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.boardgame");
	}


	float OnlineScore;
	bool once;

	void OnlineScoreForOnlineWindows ()
	{
		// On the first run no encrypted string exists. GetFloat on that key gives 0, so an
		// encrypted "0" is stored before being read back.
		if (PlayerPrefs.GetString ("MyOnlineScore").Length == 0) {
			string EncryptScore = StandardEncryptors.Encrypt (PlayerPrefs.GetFloat ("MyOnlineScore").ToString ());
			PlayerPrefs.SetString ("MyOnlineScore", EncryptScore);
			PlayerPrefs.Save ();
		}
		OnlineScore = float.Parse (StandardEncryptors.Decrypt (PlayerPrefs.GetString ("MyOnlineScore")));
		// A zero score starts a Firebase lookup two seconds later, which may call
		// SaveScoreFromFIREBASE.
		if (OnlineScore == 0) {
			StartCoroutine (ConnecttoFB ());
		}
		WriteScoreInNiceformat (OnlineScore, OnlineScoreTXT);
	}

	IEnumerator ConnecttoFB ()
	{
		yield return new WaitForSeconds (2f);
		GetComponent<FireBaseScript> ().SearchForFBID ();
	}

	public void SaveScoreFromFIREBASE ()
	{
		// Stores the score encrypted, then decrypts it back so the display uses the same path as
		// at startup.
		string EncryptScore = StandardEncryptors.Encrypt (GamePlayScore.MyOnlineScore.ToString ());
		PlayerPrefs.SetString ("MyOnlineScore", EncryptScore);
		PlayerPrefs.Save ();
		OnlineScore =float.Parse (StandardEncryptors.Decrypt (PlayerPrefs.GetString ("MyOnlineScore")));

		WriteScoreInNiceformat (OnlineScore, OnlineScoreTXT);

	}

	/// <summary>
	/// Shows at most two decimals with a unit suffix. For example, 1234567 becomes 1.234567, then
	/// Round(123.4567)/100 = 1.23, shown as "1.23Mp". 2500 becomes "2.5Kp". 42.127 becomes
	/// Round(4212.7)/100, shown as "42.13p". Negative values take the last branch.
	/// </summary>
	void WriteScoreInNiceformat (float ScoreValue, Text TextGO)
	{
		if (ScoreValue >= 1000000f) {
			ScoreValue = ScoreValue / 1000000f;
			ScoreValue = Mathf.Round (ScoreValue * 100) / 100;
			TextGO.text = ScoreValue.ToString () + "Mp";
		} else if (ScoreValue >= 1000f && ScoreValue < 1000000f) {
			ScoreValue = ScoreValue / 1000f;
			ScoreValue = Mathf.Round (ScoreValue * 100) / 100;
			TextGO.text = ScoreValue.ToString () + "Kp";
		} else {
			ScoreValue = Mathf.Round (ScoreValue * 100) / 100;
			TextGO.text = ScoreValue.ToString () + "p";
		}
	}

	void EscapeBTNClicked ()
	{
		// Closes only the first open panel in this order, one per press. With nothing open, the
		// quit dialog appears, and a second press closes it.
		if (TutorialGO.activeSelf == true) {
			TutorialGO.SetActive (false);
		} else if (AboutScreen.activeSelf == true) {
			AboutScreen.SetActive (false);
		} else if (LoginScreen.activeSelf == true) {
			LoginScreen.SetActive (false);
		} else if (OnlineMenuWindow.activeSelf == true) {
			OnlineXBTN ();
		} else if (LocalGameTypeGO.transform.GetChild (0).gameObject.activeSelf == true) {
			LocalGameTypeGO.transform.GetChild (0).gameObject.SetActive (false);
		} else if (QuitWindowGO.activeSelf == true) {
			QuitWindowGO.SetActive (false);
		} else {
			QuitWindowGO.SetActive (true);
		}
	}

	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			EscapeBTNClicked ();
		}

		ShowCounter += 1 * Time.deltaTime;
		// The door sound plays once, 1.3 seconds after the scene starts.
		if (ShowCounter > 1.3f) {
			if (DoorOpenOne == false) {
				audioSrc.PlayOneShot (DoorOpenFX, DoorOpenFXVoluem);
				DoorOpenOne = true;
			}
		}
		if (ShowCounter > HideSplashAfter) {
			// Called every frame after the threshold, so the doors keep easing outward.
			SplashScreenFadeOut ();
		}


		if (Facebook.Unity.FB.IsLoggedIn == true) {
			FBBTNMainMenu.SetActive (false);	
		}
			
	}

	void SplashScreenFadeOut ()
	{
		Transform leftDoor = SplashScreen.transform.GetChild (0);
		Transform rightDoor = SplashScreen.transform.GetChild (1);

		if (ShowInterNetPanelDirectly == false) {
			// Each frame moves the doors a fraction 0.5·deltaTime of the remaining gap toward x =
			// ±80, about 0.83% at 60 fps. They slow down and never land exactly on the target.
			leftDoor.position = Vector3.Lerp (leftDoor.position, new Vector3 (-80, leftDoor.position.y, leftDoor.position.z), .5f * Time.deltaTime);
			rightDoor.position = Vector3.Lerp (rightDoor.position, new Vector3 (80, rightDoor.position.y, rightDoor.position.z), .5f * Time.deltaTime);

			// Disables the splash's 2D collider once the doors start moving.
			SplashScreen.GetComponent<BoxCollider2D> ().enabled = false;
			BackMusicGO.GetComponent<AudioSource> ().enabled = true;
		} else {
			// Direct return snaps the doors to their open positions in one frame.
			leftDoor.position = new Vector3 (-80, leftDoor.position.y, leftDoor.position.z);
			rightDoor.position = new Vector3 (80, rightDoor.position.y, rightDoor.position.z);
			SplashScreen.GetComponent<BoxCollider2D> ().enabled = false;
			BackMusicGO.GetComponent<AudioSource> ().enabled = true;
		}
	}

	public void NewGameBTNClicked ()
	{
		if (SlideInOnce == false) {
			audioSrc.PlayOneShot (BtnClickedFX);
			SlideOutOnce = true;

		}
	}



	public void TowPlayerBTN ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		Destroy (NetworkGO);
		Destroy (OnlineGO);
		// Level 0 is two players on one device and Level 1 is against the computer; both load
		// scene 1. OnePhoneBTN does the same as this method.
		ChooseGameType.Level = 0;
		StartCoroutine (LoadScene (1));
	}

	public void OnePlayerBTN ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		Destroy (NetworkGO);
		Destroy (OnlineGO);
		ChooseGameType.Level = 1;
		StartCoroutine (LoadScene (1));
	}

	bool LoadSceneOnce;

	IEnumerator LoadScene (int SceneNo)
	{
		// Only the first call loads. The flag is never reset here, so later button presses while
		// loading are ignored.
		if (LoadSceneOnce == false) {
			LoadSceneOnce = true;
			async = Application.LoadLevelAsync (SceneNo);
			// Activation is held back for half a second, so the scene switch comes no sooner than
			// 0.5 s after the call.
			async.allowSceneActivation = false;
			yield return new WaitForSeconds (.5f);
			async.allowSceneActivation = true;
			yield return async;
		}
	}



	public void HowToPlayBTNClicked ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		TutorialGO.SetActive (true);
	}

	public void AboutBTNClicked ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		AboutScreen.SetActive (true);

	}

	public void AboutXBTNClicked ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		AboutScreen.SetActive (false);
	}

	bool isProcessing;

	/// <summary>
	/// Must be run with StartCoroutine. isProcessing stops a second share from starting while one
	/// is being set up.
	/// </summary>
	public IEnumerator ShareBTNClicked ()
	{

		audioSrc.PlayOneShot (BtnClickedFX);
		WWW www = new WWW ("https://www.google.com");
		yield return www;
		if (www.error != null) {
			NoInternetWindow.SetActive (true);			
		} else {
			if (!isProcessing) {
				StartCoroutine (ShareScreenshot ());
			}
		}



	}

	public IEnumerator ShareScreenshot ()
	{
		isProcessing = true;
		// wait for graphics to render
		yield return new WaitForEndOfFrame ();

		// create the intent class
		AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
		// create intent object
		AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
		// set action ACTION_SEND 
		intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));
		// set type as text/plain
		intentObject.Call<AndroidJavaObject> ("setType", "text/plain");
		// subject to share
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_SUBJECT"), subject);
		// title to share
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_TEXT"), body);
		// create unity class
		AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		// get current activity
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
		// create chooser
		AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject> ("createChooser", intentObject, "Share Via");

		// start the chooser activity
		currentActivity.Call ("startActivity", jChooser);
		// Cleared once the chooser has been started.
		isProcessing = false;
	}

	/// <summary>
	/// /Extra MainMenu Window On Sounds
	/// </summary>
	public void AudioBTNClicked ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);

		// AudioListener.pause affects all audio, and SlashSign is kept matching it.
		if (AudioListener.pause == true) {
			AudioListener.pause = false;
			SlashSign.SetActive (false);
		} else {
			AudioListener.pause = true;
			SlashSign.SetActive (true);
		}

	}




	/// <summary>
	/// Extra Tutorial Functions
	/// </summary>
	public void NEXTBTNClicked ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		// Increments only up to 7; BACK stops at 1.
		if (TutorialNumber <= 6) {
			TutorialNumber++;
		} 
		TutorialSlider ();
	}

	public void BACKBTNClickedMenu ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		if (TutorialNumber >= 2) {
			TutorialNumber--;
		}
		TutorialSlider ();
	}

	void SliderForLoop (int SlideNo2Show)
	{
		// Starts at index 1, so element 0 is never touched. Example: slide 3 turns element 3 on
		// and elements 1, 2, 4 and up off. If the array is too short for a given slide, every
		// element from 1 onward is simply turned off.
		for (int i = 1; i < TutorialScreens.Length; i++) {
			if (i == SlideNo2Show) {
				TutorialScreens [i].SetActive (true);
			} else {
				TutorialScreens [i].SetActive (false);
			}
		}
	}

	void TutorialSlider ()
	{
		// Maps each value 1 to 7 to the slide of the same number; other values change nothing.
		switch (TutorialNumber) {
		case 1:
			SliderForLoop (1);
			break;
		case 2:
			SliderForLoop (2);
			break;
		case 3:
			SliderForLoop (3);
			break;
		case 4:
			SliderForLoop (4);
			break;
		case 5:
			SliderForLoop (5);
			break;
		case 6:
			SliderForLoop (6);
			break;
		case 7:
			SliderForLoop (7);
			break;
		}
	}

	public void ContinueBTNClicked ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		InfoLoginScreen.SetActive (false);
	}

	public void CloseBTNClicked ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		// Resets to the first slide, so reopening the tutorial starts at the beginning.
		TutorialNumber = 1;
		TutorialSlider ();
		TutorialGO.SetActive (false);
	}

	public void SkipBTNClicked ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		LoginScreen.SetActive (false);
	}

	public void FBLoginClicked ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		StartCoroutine (LoggendWithInternet ());

	}

	IEnumerator LoggendWithInternet ()
	{
		WWW www = new WWW ("https://www.google.com");
		yield return www;
		// With no connection the login is not attempted.
		if (www.error != null) {
			NoInternetWindow.SetActive (true);
		} else {
			GetComponent<FBHolder> ().FBLoginBTNClicked ();
		}
	}

	public void SplashScreenClicked ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		SplashScreen.SetActive (false);
	}

	public void ErrorBackBTNClicked ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		NoInternetWindow.SetActive (false);
	}

	public void OnePhoneBTN ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		Destroy (NetworkGO);
		Destroy (OnlineGO);
		ChooseGameType.Level = 0;
		StartCoroutine (LoadScene (1));
	}

	public void OnlineXBTN ()
	{
		audioSrc.PlayOneShot (BtnClickedFX);
		// Stops the repeating room refresh and clears the selection and room list. Resetting
		// OnlineMenuWindowOnce lets the next lobby join open the window again.
		onlineManagerScript.CancelInvoke ("GetRoomsCronJob");
		OnlineMenuWindowOnce = false;
		OnlineMenuWindow.transform.GetChild (3).GetComponent<Button> ().interactable = false;
		OnlineMenuWindow.transform.GetChild (4).gameObject.SetActive (false);
		OnlineManager.ChoosedRoomName = "";
		onlineManagerScript.ClearAllRooms ();
		OnlineMenuWindow.SetActive (false);
		BlackFukinScreen.SetActive (false);

	}
}
