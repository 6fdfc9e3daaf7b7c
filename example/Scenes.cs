// Unity's part: builds each scene's objects as the scripts find them (../shared/SCENES.md), filling the
// public fields the way the Inspector would. Missing art is a blank placeholder.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Register gives the engine one builder per scene number; each builder makes its scene's objects
/// with Make and Window, wires scripts' fields by hand, then lets Fill supply placeholders for what
/// is still null.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Stones waiting beside the board rest at this height, above the places at y 0 and below
    /// BlackWindow and BlockWindow at 4 and 5.
    /// </summary>
    public const float StoneHeight = 1;

    // Windows and marks that the scene starts with hidden.
    static readonly HashSet<string> Hidden = new HashSet<string>
    {
        // scene 0
        "TutorialGO", "LoginScreen", "AboutScreen", "InfoLoginScreen", "NoInternetWindow", "OnlineMenuWindow",
        "BlackFukinScreen", "QuitWindowGO", "SameNameWindowGO", "UpdateWindowsGO", "SlashSign", "ChatScreen",
        "FBLoginRequired", "UIFBLoggedIn", "UFBIFirstFBLOgin", "NoserverGO",
        // scenes 1-3
        "PauseMenu", "BlockWindow", "ErrorWindow", "RateUSWinow", "QuitOrRestartWindow", "PlayerJoinYesAndNo",
        "RestartRequest", "RefuseWindow", "FBLoginRequeired", "WaitingGO", "PlayerImage", "StarsGo", "StarsGoBrwinjeya",
    };

    // Windows that the print shows by name while they are active.
    public static bool IsWindow(string name)
    {
        // Any name in Hidden counts, and so does any name starting with TutorialScreen, so
        // TutorialScreen0 to TutorialScreen7 from MainMenu all match. So do the listed windows
        // that start shown or are hidden by hand.
        return Hidden.Contains(name) || name.StartsWith("TutorialScreen") || name == "LocalGameWindow" || name == "PleaseWaitWindow"
            || name == "OnlineTypeWindow" || name == "WaitToJoinWindow" || name == "SplashScreen" || name == "WaitingLocalWindow"
            || name == "JoinChosenBTN" || name == "FBBTNMainMenu";
    }

    public static void Register()
    {
        Engine.RegisterScene(0, MainMenu);
        // level is copied into n because a for loop shares one variable across iterations:
        // capturing level would leave all three builders reading its final value, 4.
        for (int level = 1; level <= 3; level++) { int n = level; Engine.RegisterScene(n, () => Board(n)); }
    }

    static GameObject Make(string name, Transform parent = null, params Type[] components)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        foreach (Type t in components) Add(go, t);
        return go;
    }

    static Component Add(GameObject go, Type t)
    {
        return (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(go, null);
    }

    static T Get<T>(GameObject go) where T : Component, new()
    {
        // Reuses a component of that type already on the object and adds one only when there is
        // none, so calling it on an object that has T adds no second one.
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    /// <summary>
    /// Every placeholder gets these four, so a script's GetComponent for any of them finds one on a
    /// Window or Fill object; ScorePanel's colour is set this way below.
    /// </summary>
    static readonly Type[] Plain = { typeof(SpriteRenderer), typeof(Animator), typeof(TextMesh), typeof(MeshRenderer) };

    /// <summary>Fills the script's public GameObject, GameObject[], AudioClip and Sprite fields that are still empty
    /// with plain objects named after the field (hidden when the scene starts with them hidden).</summary>
    static void Fill(Component script, Transform parent, Dictionary<string, int> arraySizes = null)
    {
        // GetFields with Public and Instance also returns inherited public fields, so a subclass
        // such as GameManagerScript gets its base class's fields filled.
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // Fields starting with Choosed stay null, as the game sets them from clicks. A field
            // that is already set keeps its value, which is why each builder calls Fill after its
            // hand wiring.
            if (f.Name.StartsWith("Choosed") || f.GetValue(script) != null) continue;
            // A GameObject[] is filled only when arraySizes lists it: BTNS with 3 gives BTNS0,
            // BTNS1 and BTNS2, and unlisted arrays stay null. AudioClip and Sprite get empty
            // assets named after the field, and other types are left untouched.
            if (f.FieldType == typeof(GameObject))
                f.SetValue(script, Window(f.Name, parent));
            else if (f.FieldType == typeof(GameObject[]) && arraySizes != null && arraySizes.ContainsKey(f.Name))
                f.SetValue(script, Enumerable.Range(0, arraySizes[f.Name]).Select(i => Window(f.Name + i, parent)).ToArray());
            else if (f.FieldType == typeof(AudioClip))
                f.SetValue(script, new AudioClip { name = f.Name });
            else if (f.FieldType == typeof(Sprite))
                f.SetValue(script, new Sprite { name = f.Name });
        }
    }

    static GameObject Window(string name, Transform parent)
    {
        GameObject go = Make(name, parent, Plain);
        // Only names in Hidden start inactive; any other window starts active unless its caller
        // switches it off.
        if (Hidden.Contains(name)) go.SetActive(false);
        return go;
    }

    // ---------------------------------------------------------------- scene 0, the main menu

    static void MainMenu()
    {
        Make("AudioListenerGo", null, typeof(AudioSource)).GetComponent<AudioSource>().Play();
        Make("Main Camera", null, typeof(Camera)).tag = "MainCamera";

        GameObject network = Make("NetworkManager");
        network.tag = "NEtworkManager";
        NetworkManager networkManager = network.AddComponentBuilt<NetworkManager>(nm =>
        {
            nm.OnlineTypeGO = Make("OnlineTypeGO", network.transform);
            Make("OnlineTypeWindow", nm.OnlineTypeGO.transform, Plain);
            nm.WaitToJoinGO = Make("WaitToJoinGO", network.transform);
            Make("WaitToJoinWindow", nm.WaitToJoinGO.transform, Plain);
            nm.NoserverGO = Window("NoserverGO", network.transform);
        });

        GameObject online = Make("OnlineManager");
        online.tag = "OnlineGO";
        online.AddComponentBuilt<OnlineManager>(om => Fill(om, online.transform));

        GameObject ui = Make("MenuUI");
        GameObject main = Make("MainShowManager", null, typeof(AudioSource));
        main.AddComponentBuilt<MainMenuManager>(m =>
        {
            m.HideSplashAfter = 3;
            m.NetworkGO = network;
            m.OnlineGO = online;
            m.SplashScreen = Make("SplashScreen", ui.transform, typeof(BoxCollider2D));
            Make("LeftDoor", m.SplashScreen.transform, typeof(SpriteRenderer)).transform.position = new Vector3(-4, 0, 0);
            Make("RightDoor", m.SplashScreen.transform, typeof(SpriteRenderer)).transform.position = new Vector3(4, 0, 0);
            m.LocalGameTypeGO = Make("LocalGameTypeGO", ui.transform);
            // LocalGameWindow is not in Hidden, so Window leaves it active and it is switched off
            // here; PleaseWaitWindow below is handled the same way.
            Window("LocalGameWindow", m.LocalGameTypeGO.transform).SetActive(false);
            m.PleaseWaitWindowFather = Make("PleaseWaitWindowFather", ui.transform);
            Window("PleaseWaitWindow", m.PleaseWaitWindowFather.transform).SetActive(false);
            m.OnlineMenuWindow = Window("OnlineMenuWindow", ui.transform);
            // Creation order fixes child indices: RoomList 0, RoomName 1, CreateBTN 2, JoinBTN 3,
            // JoinChosenBTN 4. The children added to OnlineMenuWindow later come after them.
            foreach (string child in new[] { "RoomList", "RoomName", "CreateBTN", "JoinBTN", "JoinChosenBTN" })
                Window(child, m.OnlineMenuWindow.transform);
            // Child 3 is therefore JoinBTN, whose Button starts non-interactable; reordering the
            // list above would disable a different button.
            m.OnlineMenuWindow.transform.GetChild(3).gameObject.AddComponent<Button>().interactable = false;
            m.TranceGO = Window("TranceGO", ui.transform);
            m.TutorialGO = Window("TutorialGO", ui.transform);
            m.TutorialScreens = Enumerable.Range(0, 8).Select(i => Window("TutorialScreen" + i, m.TutorialGO.transform)).ToArray();
            // Only screen 1 of the eight is left active, while TutorialGO itself starts hidden
            // through Hidden.
            for (int i = 0; i < 8; i++) m.TutorialScreens[i].SetActive(i == 1);
            m.PlayScreen = Window("PlayScreen", m.OnlineMenuWindow.transform);
            m.ChatScreen = Window("ChatScreen", m.OnlineMenuWindow.transform);
            m.ChatTextArea = Window("ChatTextArea", m.ChatScreen.transform);
            Get<Text>(m.ChatTextArea);
            m.RoomNameTxt = Window("RoomNameTxt", m.OnlineMenuWindow.transform).AddComponent<InputField>();
            m.MessagesInputField = Window("MessagesInputField", m.ChatScreen.transform).AddComponent<InputField>();
            m.ChatInput = Window("ChatInput", m.ChatScreen.transform).AddComponent<InputField>();
            m.OnlineScoreTXT = Window("OnlineScoreTXT", ui.transform).AddComponent<Text>();
            Fill(m, ui.transform);
        });
        main.AddComponentBuilt<FBHolder>(fb =>
        {
            fb.UIFBLoggedIn = Window("UIFBLoggedIn", ui.transform);
            fb.UIFBUserName = Window("UIFBUserName", fb.UIFBLoggedIn.transform);
            fb.UIFBUserImage = Window("UIFBUserImage", fb.UIFBLoggedIn.transform);
            fb.OnlineUserPhoto = Window("OnlineUserPhoto", ui.transform);
            fb.OnlineUserPhoto.AddComponent<Image>();
            fb.OnlineUserPhoto.AddComponent<RectTransform>();
            fb.UserNameOnline = Window("UserNameOnline", ui.transform);
            fb.UserNameOnline.AddComponent<Text>();
            Fill(fb, ui.transform);
        });
        main.AddComponent<FireBaseScript>();
    }

    // ---------------------------------------------------------------- scenes 1-3, the board

    // The three rings, each clockwise from its top-left corner; the board lies in the x-z plane.
    public static Vector3 PlacePosition(int place)
    {
        // Places run eight to a ring from the outside in. Place 1 gives ring 0, k 0, r 3, so (-3,
        // 0, 3); place 12 gives ring 1, k 3, r 2, so (2, 0, 0); place 24 gives ring 2, k 7, r 1,
        // so (-1, 0, 0). Place 0 gives k -1, which is out of range.
        int ring = (place - 1) / 8, k = (place - 1) % 8;
        float r = 3 - ring;
        float[] xs = { -1, 0, 1, 1, 1, 0, -1, -1 }, zs = { 1, 1, 1, 0, -1, -1, -1, 0 };
        return new Vector3(xs[k] * r, 0, zs[k] * r);
    }

    static void Board(int level)
    {
        Make("AudioListenerGo", null, typeof(AudioSource)).GetComponent<AudioSource>().Play();
        GameObject camera = Make("Main Camera", null, typeof(Camera));
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 20, 0);

        GameObject board = Make("Board");
        // Index 0 holds a dummy made after the loop, so places[i] is the place numbered i. Each
        // real place is named by its number, which the game reads back with int.Parse.
        GameObject[] places = new GameObject[25];
        for (int i = 1; i < 25; i++)
        {
            places[i] = Make(i.ToString(), board.transform, typeof(SpriteRenderer), typeof(BoxCollider));
            places[i].tag = "StonePlaces";
            places[i].transform.position = PlacePosition(i);
            places[i].GetComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0.8f);
            // Available is the place's child 0, which GameManagerScript hides through GetChild(0).
            Make("Available", places[i].transform, typeof(SpriteRenderer));
        }
        places[0] = Make("Place0", board.transform);
        GameObject stonesRoot = Make("Stones");
        GameObject[] stones = new GameObject[19];
        // Stones 1 to 9 belong to the first player and 10 to 18 to the second, which is why
        // GameManagerScript treats order 10 or 19 as all stones set; index 0 is a dummy like
        // Place0.
        stones[0] = Make("Stone0", board.transform);
        for (int i = 1; i < 19; i++)
        {
            bool first = i <= 9;
            // Each stone starts named 0, which no place has; setting renames it to its place
            // number, and RemoveStone rejects names below 1.
            stones[i] = Make("0", stonesRoot.transform, typeof(Animator), typeof(SpriteRenderer), typeof(BoxCollider));
            stones[i].tag = first ? "1stStones" : "2stStones";
            stones[i].GetComponent<SpriteRenderer>().sprite = new Sprite { name = first ? "4" : "3" };
            stones[i].GetComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0.8f);
            // Each player's nine stones run from x -4 to 4, with stone 10 starting back at -4. The
            // first player's row lies at z -4.5 and the second's at 4.5.
            stones[i].transform.position = new Vector3(-4 + ((i - 1) % 9), StoneHeight, first ? -4.5f : 4.5f);
            // RemoveMark is child 0 and BrwanjeyaMark child 1; RemoveStone hides child 1, so these
            // two must stay in this order.
            Make("RemoveMark", stones[i].transform, typeof(SpriteRenderer)).SetActive(false);
            Make("BrwanjeyaMark", stones[i].transform, typeof(SpriteRenderer)).SetActive(false);
        }
        GameObject linesRoot = Make("MillLines");
        GameObject[] lines = Enumerable.Range(0, 17).Select(i => Make("MillLine" + i, linesRoot.transform, typeof(SpriteRenderer))).ToArray();

        GameObject ui = Make("GameUI");
        GameObject show = Make("ShowManager", null, typeof(AudioSource), typeof(NetworkView));
        GameObject manager = Make("GameManager", null, typeof(AudioSource));
        GameObject ads = Make("AdMOBGO");
        ads.AddComponentBuilt<GoogleMobileAdsDemoScript>(a => a.ShowManagerGO = show);

        // Shared wiring for whichever manager the level picks. Set ignores fields a script lacks,
        // so both AdMOBGO spellings and every board field can be tried on each manager type.
        Action<MonoBehaviour> boardFields = gm =>
        {
            Set(gm, "PlacesGO", places);
            Set(gm, "StonesGO", stones);
            Set(gm, "MillLines", lines);
            Set(gm, "MoveSpeed", 11f);
            Set(gm, "AdMOBGO", ads);
            Set(gm, "ADMOBGO", ads);
            Fill(gm, ui.transform);
        };
        // Board 1 carries both the computer manager and the one-phone manager on one object;
        // GameManagerScript.Awake disables whichever does not match ChooseGameType.Level.
        if (level == 1)
        {
            manager.AddComponentBuilt<ExpertComputerVSGameManager>(gm => boardFields(gm));
            manager.AddComponentBuilt<GameManagerScript>(gm => boardFields(gm));
        }
        else if (level == 2)
        {
            manager.AddComponent<NetworkView>();
            manager.AddComponentBuilt<GameManagerLocal>(gm => boardFields(gm));
        }
        else
            manager.AddComponentBuilt<OnlineGameManager>(gm => boardFields(gm));

        show.AddComponentBuilt<ShowManagerScript>(s =>
        {
            s.GameManager = manager;
            s.AdMOBGO = ads;
            // Heights 4 and 5 put BlackWindow and BlockWindow above the stones and places, so a
            // ray from the camera at y 20 reaches BlockWindow first.
            s.BlackWindow = Cover("BlackWindow", ui.transform, 4);
            s.BlackWindow.GetComponent<SpriteRenderer>().color = Color.clear;
            s.BlockWindow = Cover("BlockWindow", ui.transform, 5);
            s.BlockWindow.SetActive(false);
            s.Timer1Text = Window("Timer1Text", Make("Timer1", ui.transform).transform);
            s.Timer2Text = Window("Timer2Text", Make("Timer2", ui.transform).transform);
            s.PlayerJoinYesAndNo = Window("PlayerJoinYesAndNo", ui.transform);
            Window("JoinerPhoto", s.PlayerJoinYesAndNo.transform);
            Window("JoinerName", s.PlayerJoinYesAndNo.transform);
            s.PlayerImage = Window("PlayerImage", ui.transform);
            Window("PlayerName", Window("PlayerPhoto", s.PlayerImage.transform).transform);
            Window("Particles", s.PlayerImage.transform).SetActive(false);
            s.ScorePanel = Window("ScorePanel", ui.transform);
            s.ScorePanel.GetComponent<SpriteRenderer>().color = Color.clear;
            // Gives EndWindowImage0-1, BTNS0-2 and HoverProfileImage0-1; any other GameObject[]
            // field of the script stays null.
            Fill(s, ui.transform, new Dictionary<string, int> { { "EndWindowImage", 2 }, { "BTNS", 3 }, { "HoverProfileImage", 2 } });
            // WaitingLocalWindow is not wired above, so this line relies on Fill having made it.
            // It is shown on boards 2 and 3 and hidden on board 1.
            s.WaitingLocalWindow.SetActive(level > 1);
        });
        show.AddComponentBuilt<FBHolder4Invite>(fb =>
        {
            fb.FBImage = Window("FBImage", ui.transform);
            fb.FBImage.AddComponent<RectTransform>();
            fb.OtherFBImage = Window("OtherFBImage", ui.transform);
            fb.OtherFBImage.AddComponent<RectTransform>();
            fb.FBImage2 = Window("FBImage2", ui.transform);
            Window("FBName2", Window("FBNameHolder2", fb.FBImage2.transform).transform);
            Window("FBPhoto2", fb.FBImage2.transform);
            Fill(fb, ui.transform);
        });
        show.AddComponent<GamePlayFireBase>();

        if (level == 1)
            Make("ScoreText", ui.transform, typeof(TextMesh), typeof(MeshRenderer)).AddComponent<Score>();
        if (level >= 2)
        {
            GameObject score = Make("GamePlayScore", ui.transform, typeof(TextMesh), typeof(MeshRenderer), typeof(NetworkView));
            score.AddComponentBuilt<GamePlayScore>(gs => gs.OtherScore = Make("OtherScore", ui.transform, typeof(TextMesh), typeof(MeshRenderer)));
        }
        if (level == 2)
            Make("LocalScoreDB", null, typeof(NetworkView)).AddComponent<LocalScoreDB>();
    }

    /// <summary>A window with a collider over the whole board, above the stones.</summary>
    static GameObject Cover(string name, Transform parent, float height)
    {
        GameObject go = Make(name, parent, Plain.Concat(new[] { typeof(BoxCollider) }).ToArray());
        go.transform.position = new Vector3(0, height, 0);
        go.GetComponent<BoxCollider>().size = new Vector3(20, 1, 20);
        return go;
    }

    static void Set(object script, string field, object value)
    {
        FieldInfo f = script.GetType().GetField(field, BindingFlags.Public | BindingFlags.Instance);
        // A field that is missing or not public is skipped silently, but a present field whose
        // type differs from value's makes SetValue throw.
        if (f != null) f.SetValue(script, value);
    }

    /// <summary>Adds a script with its fields filled before it wakes, as a scene file would.</summary>
    static T AddComponentBuilt<T>(this GameObject go, Action<T> fill) where T : Component, new()
    {
        T script = go.AddComponent<T>();
        fill(script);
        return script;
    }
}
