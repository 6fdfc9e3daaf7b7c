/*
 * Drives the match scene's interface and end-of-game sequence across four modes, chosen by
 * ChooseGameType.Level and the loaded scene index: two modes on one device, a legacy-networking
 * local match (scene 2) and a Firebase-backed online match (scene 3). Start picks the game manager
 * component for the mode, and Update polls that manager's Phase each frame, running the turn
 * highlight in phase 5 and the timed result animation in phase 6. In the online scene,
 * FireBaseLuncher has to run before any handler or write, because it sets reference and RoomName,
 * which every later database call uses. The two online peers talk by writing flags under their own
 * Player1 or Player2 node and listening to the other's node; a repeating heartbeat ends the match
 * if the other side stops answering. Pause, restart, home, rate and share buttons feed the same
 * teardown path, RemoveConnections followed by a scene load.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Firebase.Extensions;
public class ShowManagerScript : MonoBehaviour
{
    public GameObject[] HoverProfileImage;
    public GameObject[] ScoreImage;
    public GameObject[] NameImage;
    public GameObject[] MillImage;
    public GameObject[] PlaceAvailableImage;
    public GameObject[] EndWindowImage;
    public GameObject[] BTNS;
    public GameObject BlackWindow;
    public GameObject StarsGo;
    public GameObject PlayerImage;
    public GameObject AudioBTNGO;
    public GameObject BlockWindow;
    public GameObject PauseMenu;
    public GameObject ScorePanel;
    public GameObject Plus50GO;
    public GameObject Negative25GO;
    public GameObject ErrorWindow;
    public GameObject RateUSWinow;
    public GameObject Player2IconGO;
    public GameObject OldPlayer2Icon;
    public GameObject Player2Text;
    public GameObject NoInternetWindow;
    public GameObject WaitingLocalWindow;
    public GameObject NetworkGO;
    public GameObject OnlineGO;
    public GameObject QuitOrRestartWindow;
    /// <summary>
    /// Player name holders, timer texts and the window objects are Inspector-assigned; the timer
    /// texts' parents are the panels that TimerFun switches on and off.
    /// </summary>
    public GameObject Player1NameHoler;
    public GameObject Player2NameHoler;
    public GameObject PlayerJoinYesAndNo;
    public GameObject Timer1Text;
    public GameObject Timer2Text;
    public GameObject RestartRequest;
    public GameObject RefuseWindow;
    public GameObject FBLoginRequeired;
    public GameObject WaitingGO;
    public GameObject AdMOBGO;
    GameManagerScript gameManagerScript;
    ExpertComputerVSGameManager ExpertScript;
    GameManagerLocal gameManagerLocal;
    OnlineGameManager onlineGameManager;
    OnlineManager onlineManagerScript;
    /// <summary>
    /// Seconds spent in phase 6, counted up each frame by Phase6; the thresholds there (0.3, 0.7,
    /// 1.0, 1.2, 1.6, 3 and 4.9) order the end-of-game animation.
    /// </summary>
    public float Counter;
    /// <summary>
    /// Persisted rate-prompt counter: it cycles 1,2,3,4,0 through RateCounterFun, and 7 (set by
    /// RateUSBTNClicked) stops it for good because RateCounterFun only counts below 6.
    /// </summary>
    public float RateCounter;
    /// <summary>
    /// These "Once" flags each let a Phase6 step run on only one of the many frames that call it.
    /// </summary>
    private bool WinOrLoseSoundOnce;
    private bool ShowRateUsOnce;
    private bool PauseBackMusicOnce;
    private bool PlayBackMusicOnce;
    /// <summary>
    /// Starts true and is cleared only when the stars effect is spawned, so the particle block
    /// keeps re-running each frame until then.
    /// </summary>
    private bool ParticlStartOnce = true;
    private float LoseandwinVolume = 0.3f;
    private AudioSource audioSrc;
    public AudioClip BTNClicked;
    public AudioClip WinSFX;
    public AudioClip LoseSFX;
    public AudioClip CountDownSFX;
    public GameObject BackMusicGO;
    public GameObject GameManager;

    StandardEncryptor StandardEncryptors;
    public bool IamServer;
    public bool IamServerlocal;
    /// <summary>
    /// Public flag raised while pause, confirm or join windows are open; it is cleared half a
    /// second after they close through SomeWindowsActiveNowKey.
    /// </summary>
    public bool SomeWindowsActiveNow;
    /// <summary>
    /// Per-player countdowns in seconds; TimerFun resets both to 60, TimerCountdown decrements the
    /// active one, and Update ends the match at 0.
    /// </summary>
    private int Timer1Value = 60;
    private int Timer2Value = 60;
    Color ScoreColor;
    /// <summary>
    /// Static, so it survives scene reloads; it selects whether this peer acts as Player1 (room
    /// creator) or Player2 in every database path.
    /// </summary>
    public static bool IamAMasterClient = false;
    Firebase.Database.DatabaseReference reference;
    public string RoomName;
    /// <summary>
    /// StopCor becomes true once the master answers the existence probe, cancelling the pending
    /// exit in WaitingOtherExistance.
    /// </summary>
    private bool Startonce;
    private bool StopCor;
    /// <summary>
    /// HideWaitingOnce marks that the join was accepted; RemoveConnections uses it to decide
    /// whether online data must be removed.
    /// </summary>
    private bool HideWaitingOnce;
    /// <summary>
    /// NoJoin is true for two seconds after refusing a player, so the room deletion this peer
    /// issues itself doesn't trigger an exit.
    /// </summary>
    private bool NoJoin;
    private bool RemoveConnectionsOnce;
    /// <summary>
    /// PlayerConnected tracks whether the other peer is present; it also picks the player number
    /// reported when the other player drops out.
    /// </summary>
    private bool PlayerConnected;
    private bool CallDissconnectedFunOnce;
    UnityEngine.AsyncOperation async;
    /// <summary>
    /// Guards GameExitNow so the scene-0 load starts only once even if several disconnect paths
    /// fire.
    /// </summary>
    bool Once = false;
    /// <summary>
    /// Alternates which timer panel is visible each time TimerFun(5) runs.
    /// </summary>
    private bool TimerToggle;
    private bool Phase6Once;
    private bool FirstOnce;
    private bool TimerEndsOnce;
    /// <summary>
    /// 0 for the restart button, 1 after the home button; YesRestartBTN turns it into the end
    /// reason 1 or 2.
    /// </summary>
    private int HomeBTNClicked;
    private static string applink = "https://fb.me/YOUR_APP_LINK_ID";
    /// <summary>
    /// Used both as the subject and as the text extra of the share intents.
    /// </summary>
    string subject = "https://play.google.com/store/apps/details?id=com.TalviVan.brwanjeya";
    /// <summary>
    /// Capture size for ShareScreenshot, fixed when the component is created; on a 1920×1080 screen
    /// it is 1536×1026, matching the rectangle that ReadPixels copies.
    /// </summary>
    int BestWidth = (int)(Screen.width*0.8f);
    int BestHeight = (int) (Screen.height*0.95f);
    // Use this for initialization
    void Awake()
    {
        // The timer texts are used only in the online mode; their starting colour is saved so
        // TimerFun can restore it after a countdown turns them red.
        if (ChooseGameType.Level == 3)
        {
            ScoreColor = Timer1Text.GetComponent<TextMesh>().color;
            Timer1Text.GetComponent<MeshRenderer>().sortingOrder = 1;
            Timer2Text.GetComponent<MeshRenderer>().sortingOrder = 1;
        }
        StandardEncryptors = new StandardEncryptor();
        // Keeps the screen awake for the whole match.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
         
        RateCounter = PlayerPrefs.GetFloat("RateCounter");
        BackMusicGO = GameObject.Find("AudioListenerGo");
        audioSrc = this.GetComponent<AudioSource>();
        // The dark overlay starts non-blocking; Phase6 turns its collider on when it fades in.
        BlackWindow.GetComponent<BoxCollider>().enabled = false;
        // The audio button's alpha mirrors the global mute: full opacity when sound plays, 0.6
        // when AudioListener is paused.
        if (AudioListener.pause == false)
        {
            AudioBTNGO.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
        else
        {
            AudioBTNGO.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.6f);
        }
    }
    void Start()
    {
        // Exceptions during the tag lookups are swallowed, so NetworkGO and OnlineGO keep their
        // Inspector values if a lookup fails.
        try
        {
            NetworkGO = GameObject.FindWithTag("NEtworkManager");
            OnlineGO = GameObject.FindWithTag("OnlineGO");
        }
        catch (System.Exception)
        {
        } 
        // Only the manager for the current mode is fetched; the others stay null, so code touching
        // a manager must first check the mode.
        if (ChooseGameType.Level == 0)
        {
            gameManagerScript = GameManager.GetComponent<GameManagerScript>();
            Player2IconGO.SetActive(false);
            OldPlayer2Icon.SetActive(true);
            Player2Text.GetComponent<TextMesh>().text = "Player 2";
        }
        else if (ChooseGameType.Level == 1)
        {
            ExpertScript = GameManager.GetComponent<ExpertComputerVSGameManager>();
            Player2IconGO.SetActive(true);
            OldPlayer2Icon.SetActive(false);
        }
        else if (ChooseGameType.Level == 2)
        {
            gameManagerLocal = GameManager.GetComponent<GameManagerLocal>();
            // A client that is already connected when the scene loads skips the waiting window;
            // otherwise Update hides it once a connection appears.
            if (Network.connections.Length > 0)
            {
                WaitingLocalWindow.SetActive(false);
            }
            Player2IconGO.SetActive(false);
            OldPlayer2Icon.SetActive(true);
        }
        else if (ChooseGameType.Level == 3)
        {
            onlineGameManager = GameManager.GetComponent<OnlineGameManager>();
            onlineManagerScript = OnlineGO.GetComponent<OnlineManager>();
            Player2IconGO.SetActive(false);
            OldPlayer2Icon.SetActive(true);
        }


        // Scene 3 is the online match: the flag blocks input until the join is settled, and a peer
        // whose join was already accepted (a restart) goes straight in.
        if (Application.loadedLevel == 3)
        {
            SomeWindowsActiveNow = true;
            FireBaseLuncher();
            if (OnlineManager.PlayerJoined)
            {
                WaitingLocalWindow.SetActive(false);
                PlayerJoinYesAndNo.SetActive(false);
                StartCoroutine(SomeWindowsActiveNowKey());
            }
        }
    
     }
    /// <summary>
    /// Fills the join prompt for the master: the other player's name is used if longer than one
    /// character, otherwise "Player 1"; if an ID is present, a 150×150 square profile picture is
    /// downloaded and set as a centre-pivot sprite scaled to 1.4.
    /// </summary>
    private IEnumerator ShowYesOrNOMSG(string OtherFBID, string OtherFBUserName)
    {
        WaitingLocalWindow.SetActive(false);
        PlayerJoinYesAndNo.SetActive(true);
        PlayerJoinYesAndNo.transform.GetChild(1).GetComponent<MeshRenderer>().sortingOrder = 10;
        if (OtherFBUserName.Length > 1)
        {
            PlayerJoinYesAndNo.transform.GetChild(1).GetComponent<TextMesh>().text = ArabicSupport.ArabicFixer.Fix("" + OtherFBUserName);
        }
        else
        {
            PlayerJoinYesAndNo.transform.GetChild(1).GetComponent<TextMesh>().text = ArabicSupport.ArabicFixer.Fix("Player 1");
        }
        if (OtherFBID.Length > 1)
        {
            WWW www = new WWW("https://graph.facebook.com/" + OtherFBID + "/picture?width=150&height=150&type=square");
            yield return www;
            Texture2D Photo = www.texture;
            PlayerJoinYesAndNo.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = Sprite.Create(Photo, new Rect(0, 0, Photo.width, Photo.height), new Vector2(0.5f, 0.5f));
            PlayerJoinYesAndNo.transform.GetChild(0).transform.localScale = new Vector2(1.4f, 1.4f);
        }
    }
    /// <summary>
    /// Accepting a join writes the shared flags; this peer hides its own prompt when its
    /// HandlePlayerJoin sees Accepted come back.
    /// </summary>
    public void YesJoinBTN()
    {
        audioSrc.PlayOneShot(BTNClicked);
        SetFireConnections();
    }
    /// <summary>
    /// Writes Accepted and ConnectionStatus true under both players' PlayerJoin nodes, so each
    /// side's HandlePlayerJoin listener sees the acceptance whichever node it watches.
    /// </summary>
    private void SetFireConnections()
    {
        reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("ShowManager").Child("PlayerJoin").Child("Accepted").SetValueAsync(true);
        reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("ShowManager").Child("PlayerJoin").Child("Accepted").SetValueAsync(true);
        reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("ShowManager").Child("PlayerJoin").Child("ConnectionStatus").SetValueAsync(true); 
        reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("ShowManager").Child("PlayerJoin").Child("ConnectionStatus").SetValueAsync(true);
    }
    /// <summary>
    /// Marks the join as accepted in statics that survive a scene reload; FireBaseLuncher reads
    /// SetAccepted to rewrite the connection flags after a restart.
    /// </summary>
    private void HideWaitingNOW()
    {
        MainMenuManager.SetAccepted = true;
        WaitingLocalWindow.SetActive(false);
        PlayerJoinYesAndNo.SetActive(false);
        OnlineManager.PlayerJoined = true;
        PlayerConnected = true;
        StartCoroutine(SomeWindowsActiveNowKey());
    }
    /// <summary>
    /// Refusing puts the room back into the lobby under this device's identifier and deletes its
    /// playing state; NoJoinCor is started first so the ChildRemoved event caused by that deletion
    /// is ignored.
    /// </summary>
    public void NoJoinBTN()
    {
        StartCoroutine(NoJoinCor());
        reference.Child("OnlineGaming").Child("LobbyState").Child(RoomName).SetValueAsync(SystemInfo.deviceUniqueIdentifier);
        reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).RemoveValueAsync();
        HideWaitingOnce = false;
        audioSrc.PlayOneShot(BTNClicked);
        OnlineManager.PlayerJoined = false;
        PlayerConnected = false;
        WaitingLocalWindow.SetActive(true);
        PlayerJoinYesAndNo.SetActive(false);
    }
    private IEnumerator NoJoinCor()
    {
        NoJoin = true;
        yield return new WaitForSeconds(2f);
        NoJoin = false;
    }
    /// <summary>
    /// Must run before SetFireBaseHandles and any write, because both depend on reference and
    /// RoomName; the master uses the room it created and the joiner the room it chose.
    /// </summary>
    private void FireBaseLuncher()
    {
        Firebase.Unity.Editor.FirebaseEditorExtensions.SetEditorDatabaseUrl(Firebase.FirebaseApp.DefaultInstance, "https://YOUR_FIREBASE_PROJECT.firebaseio.com/");
        reference = Firebase.Database.FirebaseDatabase.DefaultInstance.RootReference;
        if (IamAMasterClient)
        {
            RoomName = OnlineManager.CreatedRoomName;
        }
        else
        {
            RoomName = OnlineManager.ChoosedRoomName;
        }
        // After an accepted restart the connection flags are written again, because the reloaded
        // scene starts with fresh listeners and state.
        if (MainMenuManager.SetAccepted)
        {
            SetFireConnections();
        }
        // A joiner that is not yet accepted probes for the master by writing MasterExists false; a
        // live master flips it back to true in HandleOtherExists.
        if (MainMenuManager.SetAccepted == false && IamAMasterClient == false)
        {
            IsMasterClientExist();
        }
        SetFireBaseHandles();
    }
    private void IsMasterClientExist()
    {
        reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("MasterExists").SetValueAsync(false);
    }
    /// <summary>
    /// Part of the existence probe: the master answers false with true, while the joiner, on seeing
    /// false, arms a 4-second exit and, on seeing true, cancels it through StopCor; events for a
    /// missing node are ignored.
    /// </summary>
    void HandleOtherExists(object sender, Firebase.Database.ValueChangedEventArgs e)
    {
        if (!e.Snapshot.Exists)
        {
            return;
        }
        if (IamAMasterClient)
        {
            if ((bool)(e.Snapshot.Value)==false)
            {
                reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("MasterExists").SetValueAsync(true);
            }
        }
        if (!IamAMasterClient)
        {
            if ((bool)(e.Snapshot.Value) == false)
            {
                StartCoroutine(WaitingOtherExistance(4));
            }
            else
            {
                StopCor = true;
            }
        }
    }
    /// <summary>
    /// If StopCor is still false when the wait ends, the master never answered: the room's playing
    /// state is deleted, then after 0.2 s the scene exits. StopCor is never reset here, so one
    /// answer cancels every pending wait.
    /// </summary>
    IEnumerator WaitingOtherExistance(int WaitingTillExit)
    {
        yield return new WaitForSeconds(WaitingTillExit);
        if (!StopCor)
        {
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).RemoveValueAsync();
            yield return new WaitForSeconds(0.2f);
            StartCoroutine(GameExitNow());
        }
        
    }
    /// <summary>
    /// Each peer listens under the other peer's node (master under Player2, joiner under Player1),
    /// because every request flag is written under the writer's own node. Any child removed from
    /// the room triggers an exit.
    /// </summary>
    void SetFireBaseHandles()
    {
        reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("MasterExists").ValueChanged += HandleOtherExists;
        reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).ChildRemoved += HandleChildRemoved;
        if (IamAMasterClient)
        {
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("ShowManager").Child("PlayerJoin").ValueChanged += HandlePlayerJoin;
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("ShowManager").Child("ShowRequestWindow").Child("ShowRequest").ValueChanged += HandleShowRequestWindow;
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("ShowManager").Child("RestartGameNow").Child("RestartGame").ValueChanged += HandleRestartGameNow;
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("ShowManager").Child("RefuseWindowCor").Child("RefuseWindow").ValueChanged += HandleRefuseWindowCor;
        }
        else
        {
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("ShowManager").Child("PlayerJoin").ValueChanged += HandlePlayerJoin;
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("ShowManager").Child("ShowRequestWindow").Child("ShowRequest").ValueChanged += HandleShowRequestWindow;
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("ShowManager").Child("RestartGameNow").Child("RestartGame").ValueChanged += HandleRestartGameNow;
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("ShowManager").Child("RefuseWindowCor").Child("RefuseWindow").ValueChanged += HandleRefuseWindowCor;
        }
    }
    /// <summary>
    /// Unsubscribes the handlers that SetFireBaseHandles added; any exception is swallowed, which
    /// also covers scenes where reference was never set.
    /// </summary>
    void OnDestroy()
    {
        try
        {
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).ChildRemoved -= HandleChildRemoved;
            if (Application.loadedLevel == 3 && IamAMasterClient)
            {
                reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("MasterExists").ValueChanged -= HandleOtherExists;
                reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("ShowManager").Child("PlayerJoin").ValueChanged -= HandlePlayerJoin;
                reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("ShowManager").Child("ShowRequestWindow").Child("ShowRequest").ValueChanged -= HandleShowRequestWindow;
                reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("ShowManager").Child("RestartGameNow").Child("RestartGame").ValueChanged -= HandleRestartGameNow;
                reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("ShowManager").Child("RefuseWindowCor").Child("RefuseWindow").ValueChanged -= HandleRefuseWindowCor;
            }
            else if (Application.loadedLevel == 3)
            {
                reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("MasterExists").ValueChanged -= HandleOtherExists;
                reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("ShowManager").Child("PlayerJoin").ValueChanged -= HandlePlayerJoin;
                reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("ShowManager").Child("ShowRequestWindow").Child("ShowRequest").ValueChanged -= HandleShowRequestWindow;
                reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("ShowManager").Child("RestartGameNow").Child("RestartGame").ValueChanged -= HandleRestartGameNow;
                reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("ShowManager").Child("RefuseWindowCor").Child("RefuseWindow").ValueChanged -= HandleRefuseWindowCor;
            }
        }
        catch (System.Exception)
        {
        }
      
    }
    /// <summary>
    /// On the master, a ConnectionStatus of true before anyone has joined opens the join prompt
    /// with the other player's ID and name. On either peer, the first Accepted of true starts the
    /// heartbeat and hides the waiting windows; HideWaitingOnce blocks any repeat.
    /// </summary>
    void HandlePlayerJoin(object sender,Firebase.Database.ValueChangedEventArgs args)
    {
        if (!args.Snapshot.Exists)
        {
            return;
        }
        if (IamAMasterClient)
        {
            if ((bool)(args.Snapshot.Child("ConnectionStatus").Value) && !OnlineManager.PlayerJoined)
            {
                string OtherFBID =args.Snapshot.Child("FBID").Value.ToString();
                string OtherFBUserName = args.Snapshot.Child("username").Value.ToString();
                StartCoroutine(ShowYesOrNOMSG(OtherFBID, OtherFBUserName));
            }
        }
        if ((bool)(args.Snapshot.Child("Accepted").Value) && !HideWaitingOnce)
        {
            StartCoroutine(RepeatingCheckingForConnection());
            HideWaitingNOW();
            HideWaitingOnce = true;
        }
    }
    /// <summary>
    /// Heartbeat cycle of 17 s, restarted at the end: at 3 s the other peer's
    /// PlayingConnectionStatus is cleared, at 8 s this peer's own status is set true, at 15 s the
    /// other peer's status is read, and a status still false ends the match. A peer running the
    /// same cycle re-sets its own flag in time.
    /// </summary>
    IEnumerator RepeatingCheckingForConnection()
    {
        yield return new WaitForSeconds(3f);
        OtherConnectionFalse();
        yield return new WaitForSeconds(5f);
        ConnectionTrue();
        yield return new WaitForSeconds(7f);
        CheckOtherConnection();
        yield return new WaitForSeconds(2f);
        StartCoroutine(RepeatingCheckingForConnection());
    }
    /// <summary>
    /// The master clears Player2's flag and the joiner clears Player1's; each peer clears the flag
    /// of the peer it later checks.
    /// </summary>
    void OtherConnectionFalse()
    {
        if (IamAMasterClient)
        {
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("ShowManager").Child("PlayerJoin")
                .Child("PlayingConnectionStatus").SetValueAsync(false);
        }
        else
        {
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("ShowManager").Child("PlayerJoin")
                .Child("PlayingConnectionStatus").SetValueAsync(false);
        }
    }
    /// <summary>
    /// The counterpart of OtherConnectionFalse: each peer marks itself alive under its own node.
    /// </summary>
    void ConnectionTrue()
    {
        if (IamAMasterClient)
        {
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("ShowManager").Child("PlayerJoin")
                .Child("PlayingConnectionStatus").SetValueAsync(true);
        }
        else
        {
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("ShowManager").Child("PlayerJoin")
           .Child("PlayingConnectionStatus").SetValueAsync(true);
        }
    }
    /// <summary>
    /// The check is skipped once the match has ended (phase 6); the master checks player 2 and the
    /// joiner player 1.
    /// </summary>
    void CheckOtherConnection()
    {
        if (onlineGameManager.Phase != 6)
        {
            if (IamAMasterClient)
            {
                InternetConnectionStatus(2);
            }
            else
            {
                InternetConnectionStatus(1);
            }
        }
    }
    /// <summary>
    /// Reads the whole PlayerJoin node of the given player and, on a successful read only, ends the
    /// match with reason 3 for that player when its PlayingConnectionStatus is false; faulted or
    /// cancelled reads are ignored. The continuation runs on the main thread, so it can call into
    /// Unity objects.
    /// </summary>
    void InternetConnectionStatus(int PlayerNO)
    {

        reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player" + PlayerNO).Child("ShowManager").Child("PlayerJoin")
    .GetValueAsync().ContinueWithOnMainThread(task =>
    {
        if (task.Status == System.Threading.Tasks.TaskStatus.RanToCompletion)
        {
            Firebase.Database.DataSnapshot snapshot = task.Result;

            if ((bool)(snapshot.Child("PlayingConnectionStatus").Value) == false)
            {
                onlineGameManager.EndGameNowOnline(PlayerNO,3);
            }
        }
    });
    }
    /// <summary>
    /// Any removal under the room ends the session, for example after the other peer leaves or
    /// WaitingOtherExistance deletes the room, except during the two-second NoJoin window.
    /// </summary>
    void HandleChildRemoved(object sender, Firebase.Database.ChildChangedEventArgs e)
{
    if (!NoJoin)
    {
        StartCoroutine(GameExitNow());
    }
}
/// <summary>
/// The flag is reset to false under both nodes before the window opens, so the next true raised by
/// the other peer fires a change again; the resulting false event does nothing.
/// </summary>
void HandleShowRequestWindow(object sender, Firebase.Database.ValueChangedEventArgs e)
{
    if (!e.Snapshot.Exists)
    {
        return;
    }
        if ((bool)(e.Snapshot.Value))
        {
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("ShowManager").Child("ShowRequestWindow").Child("ShowRequest").SetValueAsync(false);
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("ShowManager").Child("ShowRequestWindow").Child("ShowRequest").SetValueAsync(false);
            ShowRequestWindow_RPC();
        }
}
/// <summary>
/// Same reset-then-act pattern as HandleShowRequestWindow, here reloading the current scene when
/// the other peer confirms a restart.
/// </summary>
void HandleRestartGameNow(object sender, Firebase.Database.ValueChangedEventArgs e)
{
    if (!e.Snapshot.Exists)
    {
        return;
    }
        if ((bool)(e.Snapshot.Value))
        {
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("ShowManager").Child("RestartGameNow").Child("RestartGame").SetValueAsync(false);
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("ShowManager").Child("RestartGameNow").Child("RestartGame").SetValueAsync(false);
            RestartGameNow_RPC();
        }
}
/// <summary>
/// Same reset-then-act pattern, showing the refusal message when the other peer declines a rematch.
/// </summary>
void HandleRefuseWindowCor(object sender, Firebase.Database.ValueChangedEventArgs e)
{
    if (!e.Snapshot.Exists)
    {
        return;
    }
        if ((bool)(e.Snapshot.Value))
        {
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("ShowManager").Child("RefuseWindowCor").Child("RefuseWindow").SetValueAsync(false);
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("ShowManager").Child("RefuseWindowCor").Child("RefuseWindow").SetValueAsync(false);
            StartCoroutine(RefuseWindowCor_RPC());
        }
}


#region allfun
/// <summary>
/// Ends the networked match through the mode's manager. The first argument is this peer's player
/// number (1 for the server or master, 2 otherwise). The second is 1 when HomeBTNClicked is 0, 2
/// after the home button, and 3 when the other player left.
/// </summary>
public void YesRestartBTN(bool Sound,bool OtherPlayerOut)
    {
        PauseMenu.SetActive(false);
        if (Sound)
        {
            audioSrc.PlayOneShot(BTNClicked);
        }
        QuitOrRestartWindow.SetActive(false);
        if (Application.loadedLevel == 2)
        {
            if (!OtherPlayerOut)
            {
                if (HomeBTNClicked == 0)
                {
                    if (IamServerlocal)
                    {
                        gameManagerLocal.EndGameNowOnline(1, 1);
                    }
                    else
                    {
                        gameManagerLocal.EndGameNowOnline(2, 1);
                    }
                }
                else//home
                {
                    if (IamServerlocal)
                    {
                        gameManagerLocal.EndGameNowOnline(1, 2);
                    }
                    else
                    {
                        gameManagerLocal.EndGameNowOnline(2, 2);
                    }
                }
            }
            else
            {
                // For a dropped opponent the number depends on PlayerConnected and role: for
                // example, a server that was connected passes 2 and a connected client passes 1.
                if (!IamServerlocal)
                {
                    gameManagerLocal.EndGameNowOnline(!PlayerConnected?2:1,3);
                }
                else
                {
                    gameManagerLocal.EndGameNowOnline(!PlayerConnected?1:2, 3);
                }

            }
        }
        else if (Application.loadedLevel == 3)
        {
            if (!OtherPlayerOut)
            {
                if (HomeBTNClicked == 0)
                {
                    if (IamAMasterClient)
                    {
                        onlineGameManager.EndGameNowOnline(1, 1);
                    }
                    else
                    {
                        onlineGameManager.EndGameNowOnline(2, 1);
                    }
                }
                else//home
                {
                    if (IamAMasterClient)
                    {
                        onlineGameManager.EndGameNowOnline(1, 2);
                    }
                    else
                    {
                        onlineGameManager.EndGameNowOnline(2, 2);
                    }
                }
            }
            else
            {
                // The online branch ignores the role and passes 1 if connected, 2 otherwise.
                onlineGameManager.EndGameNowOnline(!PlayerConnected?2:1, 3);
            }
        }
    }
    /// <summary>
    /// Declining the quit/restart prompt also closes the pause menu, and input is re-enabled after
    /// the usual half-second delay.
    /// </summary>
    public void NoRestartBTN()
    {
        audioSrc.PlayOneShot(BTNClicked);
        QuitOrRestartWindow.SetActive(false);
        BackBTNClicked(HomeBTNClicked);
        StartCoroutine(SomeWindowsActiveNowKey());
    }
    /// <summary>
    /// Clears the flag half a second later rather than at once, so readers of SomeWindowsActiveNow
    /// keep seeing true during that delay.
    /// </summary>
    IEnumerator SomeWindowsActiveNowKey()
    {
        yield return new WaitForSeconds(0.5f);
        SomeWindowsActiveNow = false;
    }
    /// <summary>
    /// In the local scene the rematch request goes over a legacy NetworkView RPC; online, both
    /// board states are cleared and this peer raises ShowRequest under its own node for the other
    /// to see. In any other scene the game leaves for scene 1.
    /// </summary>
    public void PlayAgainAtGameEnd()
    {
        audioSrc.PlayOneShot(BTNClicked);
        if (Application.loadedLevel == 2)
        {
            WaitingLocalWindow.SetActive(true);
            GetComponent<NetworkView>().RPC("ShowRequestWindow", RPCMode.Others);
        }
        else if (Application.loadedLevel == 3)
        {
            WaitingLocalWindow.SetActive(true);
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("BoardState").RemoveValueAsync();
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("BoardState").RemoveValueAsync();
            if (IamAMasterClient)
            {
                reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("ShowManager").Child("ShowRequestWindow").Child("ShowRequest").SetValueAsync(true);
            }
            else
            {
                reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("ShowManager").Child("ShowRequestWindow").Child("ShowRequest").SetValueAsync(true);
            }
        }
        else
        {
            RemoveConnections();
            AdMOBGO.GetComponent<GoogleMobileAdsDemoScript>().EndAds();
            Application.LoadLevel(1);
        }

    }
    /// <summary>
    /// The [RPC] methods are invoked by name over the legacy NetworkView in the local scene; the
    /// _RPC twins below do the same work for the Firebase path.
    /// </summary>
    [RPC]
    public void ShowRequestWindow()
    {
        RestartRequest.SetActive(true);
    }
    [RPC]
    public void RestartGameNow()
    {
        AdMOBGO.GetComponent<GoogleMobileAdsDemoScript>().EndAds();
        Application.LoadLevel(Application.loadedLevel);
    }
    public void ShowRequestWindow_RPC()
    {
        RestartRequest.SetActive(true);
    }
    public void RestartGameNow_RPC()
    {
        AdMOBGO.GetComponent<GoogleMobileAdsDemoScript>().EndAds();
        Application.LoadLevel(Application.loadedLevel);
    }
    /// <summary>
    /// The local scene sends RestartGameNow to all peers including this one; online, this peer
    /// raises its RestartGame flag for the other to act on and then reloads itself directly.
    /// </summary>
    public void YesRequestBTN()
    {
        audioSrc.PlayOneShot(BTNClicked);
        if (Application.loadedLevel == 2)
        {
            GetComponent<NetworkView>().RPC("RestartGameNow", RPCMode.All);
        }
        else if (Application.loadedLevel == 3)
        {
            if (IamAMasterClient)
            {
                reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("ShowManager").Child("RestartGameNow").Child("RestartGame").SetValueAsync(true);
            }
            else
            {
                reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("ShowManager").Child("RestartGameNow").Child("RestartGame").SetValueAsync(true);

            }
            RestartGameNow_RPC();
               }
    }
    /// <summary>
    /// Mirrors YesRequestBTN for a refusal: the other peer shows RefuseWindow for three seconds.
    /// </summary>
    public void NoRequestBTN()
    {
        audioSrc.PlayOneShot(BTNClicked);
        RestartRequest.SetActive(false);
        if (Application.loadedLevel == 2)
        {
            GetComponent<NetworkView>().RPC("RefuseWindowCor", RPCMode.Others);
        }
        else if (Application.loadedLevel == 3)
        {
            if (IamAMasterClient)
            {
                reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("ShowManager").Child("RefuseWindowCor").Child("RefuseWindow").SetValueAsync(true);
            }
            else
            {
                reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("ShowManager").Child("RefuseWindowCor").Child("RefuseWindow").SetValueAsync(true);
            }
        }
    }
    /// <summary>
    /// Shows the refusal for three seconds and drops the waiting window, because no rematch will
    /// come.
    /// </summary>
    [RPC]
    IEnumerator RefuseWindowCor()
    {
        RefuseWindow.SetActive(true);
        WaitingLocalWindow.SetActive(false);
        yield return new WaitForSeconds(3f);
        RefuseWindow.SetActive(false);
    }
    IEnumerator RefuseWindowCor_RPC()
    {
        RefuseWindow.SetActive(true);
        WaitingLocalWindow.SetActive(false);
        yield return new WaitForSeconds(3f);
        RefuseWindow.SetActive(false);
    }
    /// <summary>
    /// Guarded so it runs once per scene instance. Online, an accepted match asks the game manager
    /// to remove its database data, while an unaccepted one tells the main menu to open its
    /// internet panel. The legacy network is then disconnected, PlayerJoined reset and both
    /// networking objects destroyed.
    /// </summary>
    public void RemoveConnections()
    {
        if (!RemoveConnectionsOnce)
        {
            RemoveConnectionsOnce = true;
            if (Application.loadedLevel == 3 && HideWaitingOnce)
            {
                onlineGameManager.RemoveAllFB();
            }
            if (Application.loadedLevel == 3 && !HideWaitingOnce)
            {
                MainMenuManager.ShowInterNetPanelDirectly = true;
            }
            Network.Disconnect();
            OnlineManager.PlayerJoined = false;
            try
            {
                Destroy(NetworkGO);
            }
            catch
            {
            }
            try
            {
                Destroy(OnlineGO);
            }
            catch
            {
            }
        }
    }
    /// <summary>
    /// If the match is still running, the quitter's leaving ends it with reason 3 and no click
    /// sound; after the result is already shown, the game just exits to scene 0.
    /// </summary>
    void OtherPlayerQuitTheGame()
    {
        if (Application.loadedLevel == 2)
        {
            if (gameManagerLocal.Phase != 6)
            {
                RemoveConnections();
                YesRestartBTN(false,true);
            }
            else
            {
                StartCoroutine(GameExitNow());
            }
        }
        else if (Application.loadedLevel == 3)
        {
            if (onlineGameManager.Phase != 6)
            {
                RemoveConnections();
                YesRestartBTN(false, true);
            }
            else
            {
                StartCoroutine(GameExitNow());
            }
        }
    }
    /// <summary>
    /// Ads are ended and connections removed before scene 0 is loaded asynchronously; the
    /// one-second wait comes before activation is allowed and the load is awaited.
    /// </summary>
    IEnumerator GameExitNow()
    {
        if (!Once)
        {
            Once = true;
            AdMOBGO.GetComponent<GoogleMobileAdsDemoScript>().EndAds();
            RemoveConnections();
            async = Application.LoadLevelAsync(0);
            yield return new WaitForSeconds(1f);
            async.allowSceneActivation = true;
            yield return async;
        }
    }
    /// <summary>
    /// One second after a local connection, every peer records whether it is the legacy-network
    /// server; YesRestartBTN and Phase6 pick sides by IamServerlocal.
    /// </summary>
    IEnumerator setServerAndClient()
    {
        yield return new WaitForSeconds(1f);
        if (Application.loadedLevel == 2)
        {
            GetComponent<NetworkView>().RPC("IamServerFunLocal", RPCMode.All);
        }
    }
    [RPC]
    void IamServerFunLocal()
    {
        if (Network.isServer)
        {
            IamServerlocal = true;
        }
        else
        {
            IamServerlocal = false;
        }
    }
    /// <summary>
    /// Resets both countdowns to 60 and their colour, and cancels any running countdown before
    /// starting a new one, so only one InvokeRepeating is active at a time. Phase 1 only restarts
    /// the countdown; phase 5 also swaps which timer panel is visible.
    /// </summary>
    void TimerFun(int Phase)
    {
        Timer1Text.GetComponent<TextMesh>().color = ScoreColor;
        Timer2Text.GetComponent<TextMesh>().color = ScoreColor;
        Timer1Value = 60;
        Timer2Value = 60;
        Timer1Text.GetComponent<TextMesh>().text = Timer1Value.ToString();
        Timer2Text.GetComponent<TextMesh>().text = Timer2Value.ToString();
        CancelInvoke("TimerCountdown");
        if (Phase == 1)
        {
            InvokeRepeating("TimerCountdown", 1f, 1f);
        }
        else if (Phase == 5)
        {
            if (!TimerToggle)
            {
                Timer1Text.transform.parent.gameObject.SetActive(false);
                Timer2Text.transform.parent.gameObject.SetActive(true);
                TimerToggle = true;
            }
            else
            {
                Timer1Text.transform.parent.gameObject.SetActive(true);
                Timer2Text.transform.parent.gameObject.SetActive(false);
                TimerToggle = false;
            }
            InvokeRepeating("TimerCountdown", 1f, 1f);
        }
    }
    /// <summary>
    /// Runs every second until the match ends; the timer of the side whose turn it is (PlayerRole 1
    /// means Timer1) drops by one. From 10 down it turns red and ticks each second, so a fresh 60
    /// turns red on the 50th call.
    /// </summary>
    void TimerCountdown()
    {
        if (onlineGameManager.Phase != 6)
        {
            if (onlineGameManager.PlayerRole == 1)
            {
                Timer1Value--;
                Timer1Text.GetComponent<TextMesh>().text = Timer1Value.ToString();
                if (Timer1Value <= 10)
                {
                    Timer1Text.GetComponent<TextMesh>().color = Color.red;
                    audioSrc.PlayOneShot(CountDownSFX);
                }
            }
            else
            {
                Timer2Value--;
                Timer2Text.GetComponent<TextMesh>().text = Timer2Value.ToString();
                if (Timer2Value <= 10)
                {
                    Timer2Text.GetComponent<TextMesh>().color = Color.red;
                    audioSrc.PlayOneShot(CountDownSFX);
                }
            }
        }
    }
    IEnumerator SetFBPhotos()
    {
        yield return new WaitForSeconds(2f);
        GetComponent<FBHolder4Invite>().DoTheFukinFBPHotos();
    }
    /// <summary>
    /// Each peer watches only its own timer (master Timer1, joiner Timer2) and ends the match for
    /// that player when it reaches 0; TimerEndsOnce makes this happen only once.
    /// </summary>
    void Update()
    {
        if (OnlineManager.PlayerJoined && !TimerEndsOnce)
        {
            if (IamAMasterClient && Timer1Value <= 0)
            {
                Timer1Value = 0;
                onlineGameManager.EndGameFun(1);
                TimerEndsOnce = true;
            }
            else if (!IamAMasterClient && Timer2Value <= 0)
            {
                Timer2Value = 0;
                onlineGameManager.EndGameFun(2);
                TimerEndsOnce = true;
            }
        }
      

        // On the first frame after a join, profile photos are loaded after two seconds and the
        // first turn's countdown starts.
        if (OnlineManager.PlayerJoined && !FirstOnce)
        {
            StartCoroutine(SetFBPhotos());
            TimerFun(1);
            FirstOnce = true;
        }
        // While the online manager stays in phase 5, the timer is reset and the panels swapped on
        // every such frame.
        if (ChooseGameType.Level == 3 && onlineGameManager.Phase == 5 && OnlineManager.PlayerJoined)
        {
            TimerFun(5);
        }
        // The local scene polls the legacy network: the first connection hides the waiting window
        // and starts role setup, and losing every connection afterwards ends the match once.
        if (Application.loadedLevel == 2 && PlayerConnected == false && Network.connections.Length > 0)
        {
            WaitingLocalWindow.SetActive(false);
            StartCoroutine(SetFBPhotos());
            StartCoroutine(setServerAndClient());
            PlayerConnected = true;
        }
        if (Application.loadedLevel == 2 && PlayerConnected == true && Network.connections.Length == 0 && !CallDissconnectedFunOnce)
        {
            OtherPlayerQuitTheGame();
            CallDissconnectedFunOnce = true;
        }
        // Scene 1 hosts both device-only modes, so its dispatch follows ChooseGameType.Level;
        // scenes 2 and 3 map straight to the local and online modes.
        if (Application.loadedLevel == 1)
        {

            SwitchPhaseFun(ChooseGameType.Level);
        }
        else if (Application.loadedLevel == 2)
        {
            SwitchPhaseFun(2);
        }
        else if (Application.loadedLevel == 3)
        {
            SwitchPhaseFun(3);
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            EscapeBTNClicked();
        }
    }
    /// <summary>
    /// The back key first closes the no-internet window. Otherwise it opens the pause menu while
    /// the match is running, or closes an open pause menu; the last branch lets the online scene
    /// pause as long as its phase isn't 6.
    /// </summary>
    void EscapeBTNClicked()
    {
        audioSrc.PlayOneShot(BTNClicked);
        if (NoInternetWindow.activeSelf)
        {
            NoInternetWindow.SetActive(false);
        }
        else
        {
            if (!PauseMenu.activeSelf && ((ChooseGameType.Level == 1 && ExpertScript.Phase != 6) || (ChooseGameType.Level == 0 && gameManagerScript.Phase != 6) || (ChooseGameType.Level == 2 && gameManagerLocal.Phase != 6) || (ChooseGameType.Level == 3 && onlineGameManager.Phase != 6)))
            {
                PauseBTNClicked();
            }
            else if (PauseMenu.activeSelf)
            {
                BackBTNClicked(HomeBTNClicked);
            }
            else if (Application.loadedLevel == 3 && onlineGameManager.Phase != 6)
            {
                PauseBTNClicked();
            }
        }
    }
    /// <summary>
    /// Phase 5 drives only the turn highlight in the device-only modes; phase 6 runs the result
    /// sequence in every mode. Errors from the local manager are swallowed.
    /// </summary>
    void SwitchPhaseFun(int LevelHere)
    {
        if (LevelHere == 0)
        {
            switch (gameManagerScript.Phase)
            {

                case 5:
                    Phase5L1();
                    break;
                case 6:
                    Phase6();
                    break;
            }
        }
        else if (LevelHere == 1)
        {
            switch (ExpertScript.Phase)
            {

                case 5:
                    Phase5L4();
                    break;
                case 6:
                    Phase6();
                    break;
            }
        }
        else if (LevelHere == 2)
        {
            try
            {
                switch (gameManagerLocal.Phase)
                {
                    case 6:
                        Phase6();
                        break;
                }
            }
            catch
            {

            }
        }
        else if (LevelHere == 3)
        {
            switch (onlineGameManager.Phase)
            {
                case 6:
                    Phase6();
                    break;
            }
        }

    }
    /// <summary>
    /// Counts finished matches while below 6: the counter runs 0→1→2 (prompt shown)→3→4→5, where 5
    /// wraps to 0, and each value is saved immediately. Phase6 skips this call while the value is
    /// 4, so the wrap to 0 happens only if RateCounter is 4 some other way.
    /// </summary>
    void RateCounterFun()
    {
        if (RateCounter < 6f)
        {
            RateCounter++;
            if (RateCounter == 5f)
            {
                RateCounter = 0f;
            }
            PlayerPrefs.SetFloat("RateCounter", RateCounter);
            PlayerPrefs.Save();
            if (RateCounter == 2f)
            {
                RateUSWinow.SetActive(true);
            }
        }
    }
    public void LaterBTNClicked()
    {
        audioSrc.PlayOneShot(BTNClicked);
        RateUSWinow.SetActive(false);
    }
    /// <summary>
    /// Storing 7 stops further prompts, since RateCounterFun only counts while the value is below
    /// 6.
    /// </summary>
    public void RateUSBTNClicked()
    {
        audioSrc.PlayOneShot(BTNClicked);
        RateCounter = 7f;
        PlayerPrefs.SetFloat("RateCounter", RateCounter);
        PlayerPrefs.Save();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.TalviVan.brwanjeya");
        RateUSWinow.SetActive(false);
    }
    /// <summary>
    /// A networked match with an opponent present asks for confirmation first, otherwise the scene
    /// reloads at once. SceneManager.LoadScene finishes on the next frame, so the static assignment
    /// after it still runs.
    /// </summary>
    public void RestartBTN(bool IsRestartBTN)
    {
        audioSrc.PlayOneShot(BTNClicked);
        SomeWindowsActiveNow = true;
        if (Application.loadedLevel == 1)
        {
            AdMOBGO.GetComponent<GoogleMobileAdsDemoScript>().EndAds();
            SceneManager.LoadScene(Application.loadedLevel);
            MainMenuManager.ShowOnlineMenuKey = false;
        }
        else if (Application.loadedLevel == 2)
        {
            if (Network.connections.Length > 0)
            {
                QuitOrRestartWindow.SetActive(true);
            }
            else
            {
                AdMOBGO.GetComponent<GoogleMobileAdsDemoScript>().EndAds();
                SceneManager.LoadScene(Application.loadedLevel);
            }
        }
        else if (Application.loadedLevel == 3)
        {
            if (OnlineManager.PlayerJoined)
            {
                if (IsRestartBTN)
                {
                    // Only the restart button resets this; the home path calls with false so the
                    // value 1 it just set survives into YesRestartBTN.
                    HomeBTNClicked = 0;
                }
                QuitOrRestartWindow.SetActive(true);
            }
            else
            {
                AdMOBGO.GetComponent<GoogleMobileAdsDemoScript>().EndAds();
                SceneManager.LoadScene(Application.loadedLevel);
            }
        }
    }
    /// <summary>
    /// In networked scenes, a running match with an opponent goes through the quit confirmation
    /// marked as home; otherwise the scene exits at once, and an online master first deletes its
    /// room from the lobby and playing state. Device-only modes end ads and load scene 0 after a
    /// 0.3 s delay.
    /// </summary>
    public void HomeBTNClickedFun()
    {
        audioSrc.PlayOneShot(BTNClicked);
        if (Application.loadedLevel > 1)
        {
            if (Application.loadedLevel == 2)
            {
                if (gameManagerLocal.Phase != 6 && Network.connections.Length > 0)
                {
                    HomeBTNClicked = 1;
                    RestartBTN(false);
                   
                }
                else
                {
                    StartCoroutine(GameExitNow());
                }
            }
            else if (Application.loadedLevel == 3)
            {
                if (onlineGameManager.Phase != 6 && OnlineManager.PlayerJoined)
                {
                    HomeBTNClicked = 1;
                    RestartBTN(false);
                   
                }
                else
                {
                    if (IamAMasterClient)
                    {
                        reference.Child("OnlineGaming").Child("LobbyState").Child(RoomName).RemoveValueAsync();
                        reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).RemoveValueAsync();
                    }
                    StartCoroutine(GameExitNow());
                }
            }
        }
        else
        {
            RemoveConnections();
            AdMOBGO.GetComponent<GoogleMobileAdsDemoScript>().EndAds();
            StartCoroutine(WaitforAdsToRemove());
        }
    }
    IEnumerator WaitforAdsToRemove()
    {
        yield return new WaitForSeconds(0.3f);
        SceneManager.LoadScene(0);
    }
    public void XOrBackShareWindowsBTNClicked()
    {
        audioSrc.PlayOneShot(BTNClicked);
        NoInternetWindow.SetActive(false);
    }
    bool isProcessing = false;
    bool isProcessingShareMenu = false;
    /// <summary>
    /// Uses a web request as a connectivity probe: any error shows the no-internet window,
    /// otherwise a screenshot share starts unless one is already in progress.
    /// </summary>
    public IEnumerator ShareAndCheckInternet()
    {
        audioSrc.PlayOneShot(BTNClicked);
        WaitingGO.SetActive(true);
        WWW www = new WWW("https://www.google.com");
        yield return www;
        if (www.error != null)
        {
            WaitingGO.SetActive(false);
            NoInternetWindow.SetActive(true);
        }
        else
        {
            if (!isProcessing)
            {
                WaitingGO.SetActive(false);
                StartCoroutine(ShareScreenshot());
            }
        }
    }

    /// <summary>
    /// Waits for the end of the frame so ReadPixels copies the finished image. The rectangle starts
    /// at 11% width and 5% height and spans 80% by 95%; on 1920×1080 that is origin (211, 54) and
    /// size 1536×1026, inside the screen. The PNG is saved under a timestamp name and shared
    /// through an Android chooser; the second setType call replaces the first.
    /// </summary>
    public IEnumerator ShareScreenshot()
    {
        isProcessing = true;

        yield return new WaitForEndOfFrame();

        Texture2D screenTexture = new Texture2D(BestWidth, BestHeight, TextureFormat.RGB24, true);
        screenTexture.ReadPixels(new Rect(Screen.width*0.11f, Screen.height*0.05f, Screen.width*0.8f, Screen.height*0.95f), 0, 0);
        screenTexture.Apply();
        byte[] dataToSave = screenTexture.EncodeToPNG();
        Destroy(screenTexture);
        string destination = System.IO.Path.Combine(Application.persistentDataPath,
                                                System.DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");
        System.IO.File.WriteAllBytes(destination, dataToSave);
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
        AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "" + subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("setType", "image/jpeg");
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
        currentActivity.Call("startActivity", jChooser);
        isProcessing = false;
       
       
    }
    /// <summary>
    /// Same connectivity probe as ShareAndCheckInternet, but it shares only the text, with no
    /// screenshot.
    /// </summary>
    public IEnumerator ShareBTNMenu()
    {
        audioSrc.PlayOneShot(BTNClicked);
        WaitingGO.SetActive(true);
        WWW www = new WWW("https://www.google.com");
        yield return www;
        if (www.error != null)
        {
            WaitingGO.SetActive(false);
            NoInternetWindow.SetActive(true);
        }
        else
        {
            if (!isProcessingShareMenu)
            {
                WaitingGO.SetActive(false);
                StartCoroutine(ShareScreenshotMenu());
            }
        }
    }

    /// <summary>
    /// Builds a text-only send intent with the shared string as subject and body and opens the
    /// system chooser.
    /// </summary>
    public IEnumerator ShareScreenshotMenu()
    {
        isProcessingShareMenu = true;

        yield return new WaitForEndOfFrame();

        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), subject);
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
        currentActivity.Call("startActivity", jChooser);
        isProcessingShareMenu = false;
    }




    /// <summary>
    /// A timeScale of 0 also freezes everything driven by Time.deltaTime here, such as Phase6's
    /// Counter and fades.
    /// </summary>
    private void OnHideUnity(bool isGameShow)
    {
        if (!isGameShow)
        {
            // Pause the game - we will need to hide
            Time.timeScale = 0;
        }
        else
        {
            // Resume the game - we're getting focus again
            Time.timeScale = 1;
        }
    }
    /// <summary>
    /// In the device-only modes pausing is refused once the match has ended; the networked modes
    /// can always pause. The menu is moved into view at x 12.5 and animated in.
    /// </summary>
    public void PauseBTNClicked()
    {
        if ((ChooseGameType.Level == 0 && gameManagerScript.Phase != 6) || (ChooseGameType.Level == 1 && ExpertScript.Phase != 6) || ChooseGameType.Level == 2 || ChooseGameType.Level == 3)
        {
            audioSrc.PlayOneShot(BTNClicked);
            PauseMenu.SetActive(true);
            BlockWindow.SetActive(true);
            Vector3 De = new Vector3(12.5f, 0f, 1.2f);
            PauseMenu.GetComponent<Animator>().SetBool("isShow", true);
            PauseMenu.transform.position = De;
            SomeWindowsActiveNow = true;
        }
    }
    /// <summary>
    /// Moves the menu back to x 21 and hides it; the argument is not read.
    /// </summary>
    public void BackBTNClicked(int ChangeHomeBTN)
    {
        audioSrc.PlayOneShot(BTNClicked);
        BlockWindow.SetActive(false);
        Vector3 De = new Vector3(21f, 0f, 1.2f);
        PauseMenu.transform.position = De;
        PauseMenu.GetComponent<Animator>().SetBool("isShow", false);
        PauseMenu.SetActive(false);
        StartCoroutine(SomeWindowsActiveNowKey());
    }
    /// <summary>
    /// Toggles the global mute and the button's alpha together, keeping the same colour convention
    /// as Awake.
    /// </summary>
    public void AudioBTNClicked()
    {
        audioSrc.PlayOneShot(BTNClicked);
        if (AudioListener.pause == true)
        {
            AudioBTNGO.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            AudioListener.pause = false;
        }
        else
        {
            AudioBTNGO.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.6f);
            AudioListener.pause = true;
        }
    }
    #region L1
    /// <summary>
    /// Highlights one of two profile frames by turn: PlayerRole 1 shows index 1 and hides index 0,
    /// any other role does the reverse.
    /// </summary>
    void Phase5L1()
    {
        if (gameManagerScript.PlayerRole == 1)
        {
            HoverProfileImage[0].SetActive(false);
            HoverProfileImage[1].SetActive(true);
        }
        else
        {
            HoverProfileImage[0].SetActive(true);
            HoverProfileImage[1].SetActive(false);
        }
    }
    #endregion L1
    #region L4
    /// <summary>
    /// Same highlight as Phase5L1, but only applied in scene 1.
    /// </summary>
    void Phase5L4()
    {
        if (Application.loadedLevel == 1)
        {
            if (ExpertScript.PlayerRole == 1)
            {
                HoverProfileImage[0].SetActive(false);
                HoverProfileImage[1].SetActive(true);
            }
            else
            {
                HoverProfileImage[0].SetActive(true);
                HoverProfileImage[1].SetActive(false);
            }
        }
    }
    #endregion L4
    #region Phase6Fun
    /// <summary>
    /// Called every frame while the manager is in phase 6, so each step is gated by Counter
    /// thresholds and once-flags. The background music pauses at once and the overlay fades toward
    /// 40% black and starts blocking clicks; the rate prompt runs after 0.3 s, the result window
    /// after 0.7 s, particles after 1.2 s and score badges after 1.6 s. Buttons and music return
    /// after 3 s in scene 1 or 4.9 s in later scenes.
    /// </summary>
    public void Phase6()
    {
        #region bk music
        if (!PauseBackMusicOnce && BackMusicGO != null)
        {
            BackMusicGO.GetComponent<AudioSource>().Pause();
            PauseBackMusicOnce = true;
        }
        #endregion bk music
        Counter += 1 * Time.deltaTime;
        // Lerp with factor 2·deltaTime moves the alpha a fraction of the remaining gap each frame,
        // giving an easing fade rather than a fixed-length one.
        BlackWindow.GetComponent<SpriteRenderer>().color = Color.Lerp(BlackWindow.GetComponent<SpriteRenderer>().color, new Color(0f, 0f, 0f, 0.4f), 2 * Time.deltaTime);
        BlackWindow.GetComponent<BoxCollider>().enabled = true;
        if (Counter > 0.3f && !ShowRateUsOnce && RateCounter != 4f)
        {
            RateCounterFun();
            ShowRateUsOnce = true;
        }
        if (Counter > 0.7f)
        {
            // The device-only modes count as a win when the first player's stones counter is at
            // least 3; the networked modes decide the result inside the branch.
            if ((ChooseGameType.Level == 0 && gameManagerScript.FirstPlayrStonesCounter >= 3) || (ChooseGameType.Level == 1 && ExpertScript.FirstPlayrStonesCounter >= 3) || ChooseGameType.Level == 2 || ChooseGameType.Level == 3)
            {
                #region win

                if (Application.loadedLevel == 0 || Application.loadedLevel == 1)
                {
                    EndWindowImage[0].GetComponent<Animator>().SetBool("isShow", true);
                    if (!WinOrLoseSoundOnce)
                    {
                        audioSrc.PlayOneShot(WinSFX, LoseandwinVolume);
                        WinOrLoseSoundOnce = true;
                    }
                }
                else if (Application.loadedLevel == 2)
                {
                    // In the networked modes the server or master wins when the second player's
                    // counter is 2 or less, and the client or joiner wins when the first player's
                    // is; otherwise the lose window and sound play.
                    if (IamServerlocal)
                    {
                        if (gameManagerLocal.SocendPlayrStonesCounter <= 2)
                        {
                            EndWindowImage[0].GetComponent<Animator>().SetBool("isShow", true);
                            if (!WinOrLoseSoundOnce)
                            {
                                audioSrc.PlayOneShot(WinSFX, LoseandwinVolume);
                                WinOrLoseSoundOnce = true;
                            }
                        }
                        else if (gameManagerLocal.SocendPlayrStonesCounter > 2)
                        {
                            EndWindowImage[1].GetComponent<Animator>().SetBool("isShow", true);
                            if (!WinOrLoseSoundOnce)
                            {
                                audioSrc.PlayOneShot(LoseSFX, LoseandwinVolume);
                                WinOrLoseSoundOnce = true;
                            }
                        }
                    }
                    else if (!IamServerlocal)
                    {
                        if (gameManagerLocal.FirstPlayrStonesCounter <= 2)
                        {
                            EndWindowImage[0].GetComponent<Animator>().SetBool("isShow", true);
                            if (!WinOrLoseSoundOnce)
                            {
                                audioSrc.PlayOneShot(WinSFX, LoseandwinVolume);
                                WinOrLoseSoundOnce = true;
                            }
                        }
                        else if (gameManagerLocal.FirstPlayrStonesCounter > 2)
                        {
                            EndWindowImage[1].GetComponent<Animator>().SetBool("isShow", true);
                            if (!WinOrLoseSoundOnce)
                            {
                                audioSrc.PlayOneShot(LoseSFX, LoseandwinVolume);
                                WinOrLoseSoundOnce = true;
                            }
                        }
                    }
                }
                else if (Application.loadedLevel == 3)
                {
                    if (IamAMasterClient)
                    {
                        if (onlineGameManager.SocendPlayrStonesCounter <= 2)
                        {
                            EndWindowImage[0].GetComponent<Animator>().SetBool("isShow", true);
                            if (!WinOrLoseSoundOnce)
                            {
                                audioSrc.PlayOneShot(WinSFX, LoseandwinVolume);
                                WinOrLoseSoundOnce = true;
                            }
                        }
                        else if (onlineGameManager.SocendPlayrStonesCounter > 2)
                        {
                            EndWindowImage[1].GetComponent<Animator>().SetBool("isShow", true);
                            if (!WinOrLoseSoundOnce)
                            {
                                audioSrc.PlayOneShot(LoseSFX, LoseandwinVolume);
                                WinOrLoseSoundOnce = true;
                            }
                        }
                    }
                    else if (!IamAMasterClient)
                    {
                        if (onlineGameManager.FirstPlayrStonesCounter <= 2)
                        {
                            EndWindowImage[0].GetComponent<Animator>().SetBool("isShow", true);
                            if (!WinOrLoseSoundOnce)
                            {
                                audioSrc.PlayOneShot(WinSFX, LoseandwinVolume);
                                WinOrLoseSoundOnce = true;
                            }
                        }
                        else if (onlineGameManager.FirstPlayrStonesCounter > 2)
                        {
                            EndWindowImage[1].GetComponent<Animator>().SetBool("isShow", true);
                            if (!WinOrLoseSoundOnce)
                            {
                                audioSrc.PlayOneShot(LoseSFX, LoseandwinVolume);
                                WinOrLoseSoundOnce = true;
                            }
                        }
                    }
                }
                #endregion win
            }
            else
                if (!WinOrLoseSoundOnce)
                {
                    if (ChooseGameType.Level == 1)
                    {

                        audioSrc.PlayOneShot(LoseSFX, LoseandwinVolume);
                        WinOrLoseSoundOnce = true;
                    }
                    else
                    {
                        audioSrc.PlayOneShot(WinSFX, LoseandwinVolume);
                        WinOrLoseSoundOnce = true;
                    }
                }
                else if ((ChooseGameType.Level == 0 && gameManagerScript.FirstPlayrStonesCounter <= 3))
                {
                    EndWindowImage[0].GetComponent<Animator>().SetBool("isShow", true);
                }
                else
                {
                    EndWindowImage[1].GetComponent<Animator>().SetBool("isShow", true);
                }
            #region Particles
            if (Counter > 0.7)
            {
                PlayerImage.SetActive(true);
            }
            // Stars are spawned once, when this peer's side won by the same stones rules; until
            // then this block repeats each frame. The sorting order of 8 lifts the player image's
            // text above the overlay.
            if (ParticlStartOnce && Counter > 1.2f)
            {
                if (Application.loadedLevel == 0 || Application.loadedLevel == 1)
                {
                    PlayerImage.transform.GetChild(1).gameObject.SetActive(true);
                    if ((ChooseGameType.Level == 1 && ExpertScript.FirstPlayrStonesCounter >= 3) || (ChooseGameType.Level == 0 && gameManagerScript.FirstPlayrStonesCounter >= 3))
                    {
                        Instantiate(StarsGo);
                        ParticlStartOnce = false;
                    }
                    PlayerImage.transform.GetChild(0).GetChild(0).GetComponent<MeshRenderer>().sortingOrder = 8;
                }
                else if (Application.loadedLevel == 2)
                {
                    PlayerImage.transform.GetChild(1).gameObject.SetActive(true);
                    if (IamServerlocal && gameManagerLocal.SocendPlayrStonesCounter <= 2 || (!IamServerlocal && gameManagerLocal.FirstPlayrStonesCounter <= 2))
                    {
                        Instantiate(StarsGo);
                        ParticlStartOnce = false;
                        PlayerImage.transform.GetChild(0).GetChild(0).GetComponent<MeshRenderer>().sortingOrder = 8;
                    }
                }
                else if (Application.loadedLevel == 3)
                {
                    PlayerImage.transform.GetChild(1).gameObject.SetActive(true);
                    if (IamAMasterClient && onlineGameManager.SocendPlayrStonesCounter <= 2 || (!IamAMasterClient && onlineGameManager.FirstPlayrStonesCounter <= 2))
                    {
                        Instantiate(StarsGo);
                        ParticlStartOnce = false;
                        PlayerImage.transform.GetChild(0).GetChild(0).GetComponent<MeshRenderer>().sortingOrder = 8;
                    }
                }
            }
            #endregion particles
            // Levels 1 to 3 fade the score panel toward opaque white one second in; level 0 skips
            // it.
            if ((Counter > 1f && ChooseGameType.Level == 1) || (Counter > 1f && ChooseGameType.Level == 2) || (Counter > 1f && ChooseGameType.Level == 3))
            {
                ScorePanel.GetComponent<SpriteRenderer>().color = Color.Lerp(ScorePanel.GetComponent<SpriteRenderer>().color, new Color(1f, 1f, 1f, 1f), Time.deltaTime * 1f);

            }
            // Level 1 shows +50 when the second player's counter is 2 or less, else −25 when the
            // first player's is. The networked modes show −25 for a losing side and +50 for a
            // winning side, using the same stones rules as the result window.
            if (Counter > 1.6f)
            {
                if (ChooseGameType.Level == 1 && ExpertScript.SocendPlayrStonesCounter <= 2)
                {
                    Plus50GO.GetComponent<Animator>().SetBool("isShow", true);
                }
                else if (ChooseGameType.Level == 1 && ExpertScript.FirstPlayrStonesCounter <= 2)
                {
                    Negative25GO.GetComponent<Animator>().SetBool("isShow", true);
                }
                else if (ChooseGameType.Level == 2)
                {
                    if ((IamServerlocal && gameManagerLocal.SocendPlayrStonesCounter >= 3) || (!IamServerlocal && gameManagerLocal.FirstPlayrStonesCounter >= 3))
                    {
                        Negative25GO.GetComponent<Animator>().SetBool("isShow", true);
                    }
                    if ((IamServerlocal && gameManagerLocal.SocendPlayrStonesCounter <= 2) || (!IamServerlocal && gameManagerLocal.FirstPlayrStonesCounter <= 2))
                    {
                        Plus50GO.GetComponent<Animator>().SetBool("isShow", true);
                    }
                }
                else if (ChooseGameType.Level == 3)
                {
                    if ((IamAMasterClient && onlineGameManager.SocendPlayrStonesCounter >= 3) || (!IamAMasterClient && onlineGameManager.FirstPlayrStonesCounter >= 3))
                    {
                        Negative25GO.GetComponent<Animator>().SetBool("isShow", true);
                    }
                    if ((IamAMasterClient && onlineGameManager.SocendPlayrStonesCounter <= 2) || (!IamAMasterClient && onlineGameManager.FirstPlayrStonesCounter <= 2))
                    {
                        Plus50GO.GetComponent<Animator>().SetBool("isShow", true);
                    }
                }
            }
            // In the end, the background music resumes only once, while the three button animators
            // are set every frame after the threshold.
            if ((Application.loadedLevel == 1 && Counter > 3f) || (Application.loadedLevel > 1 && Counter > 4.9f))
            {

                #region PlayBackMusic
                if (!PlayBackMusicOnce && BackMusicGO != null)
                {
                    BackMusicGO.GetComponent<AudioSource>().Play();
                    PlayBackMusicOnce = true;
                }
                #endregion PlayBackMusic
                BTNS[0].GetComponent<Animator>().SetBool("BtnShow", true);
                BTNS[1].GetComponent<Animator>().SetBool("BtnShow", true);
                BTNS[2].GetComponent<Animator>().SetBool("BtnShow", true);
            }
        }

    }
    #endregion Phase6Fun
    public void ErrorWindowBTNCLicked()
    {
        ErrorWindow.SetActive(false);
    }
    #endregion allfun
}
