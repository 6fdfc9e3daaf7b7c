/*
 * Drives the main menu through Run.Do command strings ("call", "wait", "escape", "type") and then
 * checks window objects, PlayerPrefs, printed output and a database that stands for the phones'
 * shared one. Start gives each new run a database folder of its own through BRW_FIREBASE_DIR, but
 * keeps the current one when a device folder is passed back, so a restart sees what the first run
 * stored. Menu and Holder look up components on the MainShowManager object and are called again
 * after each Start. Web answers come from files the tests write under a folder they name in
 * BRW_WEB_DIR.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Firebase.Database;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The main menu (scene 0): its windows, the internet and version check, share, Facebook sign-in, the lobby
/// chat and the online score, each by what its buttons call and frames.</summary>
public class MenuTests
{
    /// <summary>
    /// The part before the colon becomes FBUserID and the part after it FBUserName, as the sign-in
    /// test checks ("1001" and "Rojan").
    /// </summary>
    const string User = "1001:Rojan";

    /// <summary>
    /// Looked up on every call rather than cached, so a test that starts a second run gets the new
    /// scene's menu.
    /// </summary>
    static MainMenuManager Menu()
    {
        return GameObject.Find("MainShowManager").GetComponent<MainMenuManager>();
    }

    static FBHolder Holder()
    {
        return GameObject.Find("MainShowManager").GetComponent<FBHolder>();
    }

    /// <summary>A run with a database of its own (the file the phones share).</summary>
    static string Start(string device = null, string fbUser = null, bool internet = true)
    {
        // A restart on an existing device keeps the database, which the stored-score test needs to
        // read the score it wrote before restarting.
        if (device == null)
            Environment.SetEnvironmentVariable("BRW_FIREBASE_DIR", Directory.CreateTempSubdirectory("firebase").FullName);
        // The device folder returned here is where tests place web files or which they pass back
        // to restart the same phone.
        return Run.Start(device, fbUser: fbUser, internet: internet);
    }

    static DatabaseReference Database(string path)
    {
        return FirebaseDatabase.DefaultInstance.RootReference.Child(path);
    }

    /// <summary>
    /// activeInHierarchy, so a slide or screen only counts as shown when its parent windows are
    /// active too.
    /// </summary>
    static bool Shown(GameObject window) { return window.activeInHierarchy; }

    // ---- how to play

    [Fact]
    public void TheTutorialStepsThroughItsSevenSlidesAndStartsAgainAtOne()
    {
        Start();
        MainMenuManager menu = Menu();
        // Dismisses the splash first; these two calls also count toward the click sounds checked
        // at the end.
        Run.Do("call MainShowManager SplashScreenClicked", "call MainShowManager NewGameBTNClicked");
        Assert.False(menu.SplashScreen.activeSelf);
        Run.Do("call MainShowManager HowToPlayBTNClicked");
        Assert.True(Shown(menu.TutorialGO));
        // Seven NEXT clicks from slide 1 take six to reach slide 7; the seventh checks that the
        // last slide stays and does not wrap or run past.
        Run.Do(Enumerable.Repeat("call MainShowManager NEXTBTNClicked", 7).ToArray());
        // Exactly one slide of the seven may be shown at a time.
        Assert.Equal(new[] { 7 }, Enumerable.Range(1, 7).Where(i => Shown(menu.TutorialScreens[i])));
        Run.Do("call MainShowManager BACKBTNClickedMenu");
        Assert.Equal(new[] { 6 }, Enumerable.Range(1, 7).Where(i => Shown(menu.TutorialScreens[i])));

        Run.Do("call MainShowManager CloseBTNClicked");
        Assert.False(menu.TutorialGO.activeSelf);
        Run.Do("call MainShowManager HowToPlayBTNClicked");
        // Reopening starts again at slide 1 even though it was closed on slide 6.
        Assert.Equal(new[] { 1 }, Enumerable.Range(1, 7).Where(i => Shown(menu.TutorialScreens[i])));
        Run.Do("call MainShowManager NEXTBTNClicked");
        Assert.Equal(new[] { 2 }, Enumerable.Range(1, 7).Where(i => Shown(menu.TutorialScreens[i])));
        // Every "call" plays the click once: 2 + 1 + 7 + 1 + 1 + 1 + 1 = 14 calls from the splash
        // to the last NEXT.
        Assert.Equal(14, GameObject.Find("MainShowManager").GetComponent<AudioSource>().Played.Count(c => c == "BtnClickedFX"));
        Run.NoErrors();
    }

    // ---- sound

    [Fact]
    public void TheSoundButtonPausesTheListenerIntoTheGameAndBack()
    {
        Start();
        MainMenuManager menu = Menu();
        Run.Do("call MainShowManager AudioBTNClicked");
        Assert.True(AudioListener.pause);
        Assert.True(menu.SlashSign.activeSelf);

        // The wait lets scene 1 load, and the pause set in the menu must still hold there.
        Run.Do("call MainShowManager OnePlayerBTN", "wait 1");
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(AudioListener.pause);
        Run.NoErrors();
    }

    [Fact]
    public void TheSoundButtonTurnsTheSoundBackOnAndTheTranceMenuToggles()
    {
        Start();
        MainMenuManager menu = Menu();
        // Two clicks toggle the pause off again and hide the slash sign.
        Run.Do("call MainShowManager AudioBTNClicked", "call MainShowManager AudioBTNClicked");
        Assert.False(AudioListener.pause);
        Assert.False(menu.SlashSign.activeSelf);

        // ToggleTrance flips the Animator's isShow bool each time.
        Run.Do("call MainShowManager ToggleTrance");
        Assert.True(menu.TranceGO.GetComponent<Animator>().GetBool("isShow"));
        Run.Do("call MainShowManager ToggleTrance");
        Assert.False(menu.TranceGO.GetComponent<Animator>().GetBool("isShow"));
        Run.NoErrors();
    }

    // ---- leaving

    [Fact]
    public void EscapeClosesTheTopmostWindowThenAsksToQuit()
    {
        Start();
        MainMenuManager menu = Menu();
        // Both windows are open, the about screen opened last.
        Run.Do("call MainShowManager HowToPlayBTNClicked", "call MainShowManager AboutBTNClicked");
        // The first escape closes the tutorial and leaves the about screen, so escape follows
        // window priority rather than opening order.
        Run.Do("escape");
        Assert.False(menu.TutorialGO.activeSelf);
        Assert.True(menu.AboutScreen.activeSelf);
        Run.Do("escape");
        Assert.False(menu.AboutScreen.activeSelf);
        // With no window left open, escape opens the quit window, and a second escape closes it.
        Run.Do("escape");
        Assert.True(menu.QuitWindowGO.activeSelf);
        Run.Do("escape");
        Assert.False(menu.QuitWindowGO.activeSelf);

        Run.Do("escape", "call MainShowManager NoQuitBTN");
        Assert.False(menu.QuitWindowGO.activeSelf);
        Assert.False(Engine.QuitRequested);
        Run.Do("escape");
        // YesQuit prints the quit call and sets the engine's quit flag; NoQuit before it must set
        // neither.
        Assert.Contains("Application.Quit", Run.Printed("call MainShowManager YesQuitBTN"));
        Assert.True(Engine.QuitRequested);
        Run.NoErrors();
    }

    [Fact]
    public void EscapeClosesTheLocalGameWindowAndTheAboutButtonsOpenAndClose()
    {
        Start();
        MainMenuManager menu = Menu();
        // The window checked is the first child of LocalGameTypeGO; the holder itself is not
        // tested.
        GameObject local = menu.LocalGameTypeGO.transform.GetChild(0).gameObject;
        Run.Do("call MainShowManager LocalBTN", "wait 0.5");
        Assert.True(local.activeSelf);
        Run.Do("escape");
        Assert.False(local.activeSelf);
        Assert.False(menu.QuitWindowGO.activeSelf);

        Run.Do("call MainShowManager AboutBTNClicked");
        Assert.True(menu.AboutScreen.activeSelf);
        Run.Do("call MainShowManager AboutXBTNClicked");
        Assert.False(menu.AboutScreen.activeSelf);
        Run.NoErrors();
    }

    // ---- the internet and version check

    [Fact]
    public void LocalChecksTheInternetAndVersionThenOpensTheLocalGameWindow()
    {
        Start();
        MainMenuManager menu = Menu();
        GameObject wait = menu.PleaseWaitWindowFather.transform.GetChild(0).gameObject;
        GameObject local = menu.LocalGameTypeGO.transform.GetChild(0).gameObject;
        Run.Do("call MainShowManager LocalBTN");
        // The please-wait window shows at once on the click, before the internet and version check
        // answers.
        Assert.True(wait.activeSelf);
        // Half a second is enough for the check to finish and swap please-wait for the local game
        // window.
        Run.Do("wait 0.5");
        Assert.False(wait.activeSelf);
        Assert.True(local.activeSelf);
        Assert.False(menu.UpdateWindowsGO.activeSelf);

        Run.Do("call MainShowManager LocalXBTN");
        Assert.False(local.activeSelf);
        Run.NoErrors();
    }

    [Fact]
    public void ANewerVersionShowsTheUpdateWindowWhichOpensTheStore()
    {
        string device = Start();
        // Each host is a folder: the google page stands for a working internet, and v.php answers
        // version 18, which this test takes as newer.
        string web = Path.Combine(device, "web-18");
        Directory.CreateDirectory(Path.Combine(web, "www.google.com"));
        File.WriteAllText(Path.Combine(web, "www.google.com", "index.html"), "<html>ok</html>");
        Directory.CreateDirectory(Path.Combine(web, "version-host.example", "boardgame"));
        File.WriteAllText(Path.Combine(web, "version-host.example", "boardgame", "v.php"), "{\"v\":\"18\"}");
        // Set after Start, so the web folder is read when the button is pressed, not when the run
        // begins.
        Environment.SetEnvironmentVariable("BRW_WEB_DIR", web);
        MainMenuManager menu = Menu();
        Run.Do("call MainShowManager LocalBTN", "wait 0.5");
        Assert.True(menu.UpdateWindowsGO.activeSelf);
        Assert.False(menu.LocalGameTypeGO.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(menu.PleaseWaitWindowFather.transform.GetChild(0).gameObject.activeSelf);

        // Run.Printed returns what the commands print, here the store link opened by UpdateNOW.
        Assert.Contains("Application.OpenURL https://play.google.com/store/apps/details?id=com.example.boardgame",
            Run.Printed("call MainShowManager UpdateNOW"));
        Run.Do("call MainShowManager UpdateNOWXBTN");
        Assert.False(menu.UpdateWindowsGO.activeSelf);

        // The online button goes through the same check and is stopped by the same update window.
        Run.Do("call MainShowManager OnlineBTN", "wait 0.5");
        Assert.True(menu.UpdateWindowsGO.activeSelf);
        Assert.False(menu.OnlineMenuWindow.activeSelf);
        Run.NoErrors();
    }

    [Fact]
    public void AVersionFileThatCannotBeReadShowsTheNoInternetWindow()
    {
        string device = Start();
        MainMenuManager menu = Menu();
        string web = Path.Combine(device, "web-broken");
        Directory.CreateDirectory(Path.Combine(web, "www.google.com"));
        File.WriteAllText(Path.Combine(web, "www.google.com", "index.html"), "<html>ok</html>");
        Environment.SetEnvironmentVariable("BRW_WEB_DIR", web);
        // the version server unreachable, then answering with a page that is not the version
        foreach (string answer in new[] { null, "<html>Service Unavailable</html>" })
        {
            // The first pass has no v.php at all; the second writes a page that is not the version
            // answer.
            if (answer != null)
            {
                Directory.CreateDirectory(Path.Combine(web, "version-host.example", "boardgame"));
                File.WriteAllText(Path.Combine(web, "version-host.example", "boardgame", "v.php"), answer);
            }
            // A second is waited for each failure to be seen before the window is checked.
            Run.Do("call MainShowManager LocalBTN", "wait 1");
            Assert.True(menu.NoInternetWindow.activeSelf);
            Assert.False(menu.PleaseWaitWindowFather.transform.GetChild(0).gameObject.activeSelf);
            Assert.False(menu.LocalGameTypeGO.transform.GetChild(0).gameObject.activeSelf);
            // Closing the window each pass makes the second pass start from a clean menu.
            Run.Do("call MainShowManager ErrorBackBTNClicked");
        }
        Run.NoErrors();
    }

    [Fact]
    public void WithoutInternetLocalOnlineShareAndSignInShowTheNoInternetWindow()
    {
        // A user is offered but the internet is off, so sign-in must never store it.
        Start(fbUser: User, internet: false);
        MainMenuManager menu = Menu();
        foreach (string button in new[] { "LocalBTN", "OnlineBTN", "ShareBTNClicked", "FBLoginClicked" })
        {
            string printed = Run.Printed("call MainShowManager " + button, "wait 1");
            Assert.True(menu.NoInternetWindow.activeSelf, button);
            Assert.False(menu.PleaseWaitWindowFather.transform.GetChild(0).gameObject.activeSelf, button);
            // No Android call may be printed, so the share intent is not sent without internet.
            Assert.DoesNotContain("Android:", printed);
            Run.Do("call MainShowManager ErrorBackBTNClicked");
            Assert.False(menu.NoInternetWindow.activeSelf, button);
        }
        Assert.False(menu.LocalGameTypeGO.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(menu.OnlineMenuWindow.activeSelf);
        Assert.Equal("", PlayerPrefs.GetString("FBUserID"));
        Run.NoErrors();
    }

    // ---- share

    [Fact]
    public void ShareSendsAndroidsShareIntentWithTheStoreLink()
    {
        Start();
        // Share prints the Java calls it makes for Android's share intent.
        string printed = Run.Printed("call MainShowManager ShareBTNClicked", "wait 0.1");
        string link = "https://play.google.com/store/apps/details?id=com.example.boardgame";
        Assert.Contains("setAction(\"android.content.Intent.ACTION_SEND\")", printed);
        Assert.Contains("putExtra(\"android.content.Intent.EXTRA_SUBJECT\", \"" + link + "\")", printed);
        Assert.Contains("putExtra(\"android.content.Intent.EXTRA_TEXT\", \"" + link + "\")", printed);
        Assert.Contains("createChooser(android.content.Intent, \"Share Via\")", printed);
        Assert.Contains("currentActivity.startActivity(android.content.Intent.createChooser)", printed);
        // With the internet on, the share goes through and no error window shows.
        Assert.False(Menu().NoInternetWindow.activeSelf);
        Run.NoErrors();
    }

    // ---- Facebook sign-in

    [Fact]
    public void SignInShowsTheWelcomeAndPhotoAndIsKeptForTheNextStart()
    {
        string device = Start(fbUser: User);
        MainMenuManager menu = Menu();
        FBHolder fb = Holder();
        Assert.True(menu.FBBTNMainMenu.activeSelf);
        // The short wait lets the sign-in answer and the picture arrive.
        Run.Do("call MainShowManager FBLoginClicked", "wait 0.2");

        Assert.Equal("1001", PlayerPrefs.GetString("FBUserID"));
        Assert.Equal("Rojan", PlayerPrefs.GetString("FBUserName"));
        Assert.True(fb.UIFBLoggedIn.activeSelf);
        Assert.Equal("Welcome, Rojan", fb.UIFBUserName.GetComponent<TextMesh>().text);
        // The photo's texture is named by the picture path of user 1001.
        Assert.Equal("/1001/picture", fb.UIFBUserImage.GetComponent<SpriteRenderer>().sprite.texture.name);
        Assert.Equal("/1001/picture", fb.OnlineUserPhoto.GetComponent<Image>().sprite.texture.name);
        Assert.Equal("Rojan", fb.UserNameOnline.GetComponent<Text>().text);
        Assert.False(fb.UFBIFirstFBLOgin.activeSelf);
        Assert.False(menu.FBBTNMainMenu.activeSelf);
        // The online room is named after the signed-in player.
        Run.Do("call MainShowManager OnlineBTN", "wait 0.5");
        Assert.Equal("Rojan", menu.RoomNameTxt.text);
        Run.NoErrors();

        // The same device restarts, so the stored user is kept and the sign-in button must not
        // come back.
        Start(device, fbUser: User);
        fb = Holder();
        Run.Do("wait 0.5");
        Assert.False(Menu().FBBTNMainMenu.activeSelf);
        Assert.False(fb.UFBIFirstFBLOgin.activeSelf);
        Assert.Equal("Rojan", fb.UserNameOnline.GetComponent<Text>().text);
        Assert.Equal("/1001/picture", fb.OnlineUserPhoto.GetComponent<Image>().sprite.texture.name);
        // On a restart the name and photo are restored but the welcome panel is not shown again.
        Assert.False(fb.UIFBLoggedIn.activeSelf);
        Run.NoErrors();
    }

    [Fact]
    public void WithNoUserSignedInTheSignInButtonStays()
    {
        // No user is offered, so the click signs nobody in and the first-login panel stays.
        Start();
        MainMenuManager menu = Menu();
        FBHolder fb = Holder();
        Run.Do("call MainShowManager FBLoginClicked", "wait 0.5");
        Assert.Equal("", PlayerPrefs.GetString("FBUserID"));
        Assert.True(menu.FBBTNMainMenu.activeSelf);
        Assert.True(fb.UFBIFirstFBLOgin.activeSelf);
        Assert.False(fb.UIFBLoggedIn.activeSelf);
        Assert.Equal("", fb.UserNameOnline.GetComponent<Text>().text);
        Run.NoErrors();
    }

    // ---- the lobby chat

    [Fact]
    public void ASignedInPlayerChatsInTheLobby()
    {
        Start(fbUser: User);
        MainMenuManager menu = Menu();
        Run.Do("call MainShowManager FBLoginClicked", "call MainShowManager OnlineBTN", "wait 1.5");
        Assert.True(menu.OnlineMenuWindow.activeSelf);
        Run.Do("call MainShowManager ChatTabBTN");
        Assert.True(menu.ChatScreen.activeSelf);
        Assert.False(menu.PlayScreen.activeSelf);

        // The emoji is dropped from the message, leaving the two spaces around it: "Silav  heval".
        Run.Do("type ChatInput Silav \U0001F600 heval", "call MainShowManager ChatEnter", "wait 0.1");
        // Sending clears the input field.
        Assert.Equal("", menu.ChatInput.text);
        Assert.Equal("Rojan: Silav  heval", menu.MessagesInputField.text);

        // another phone's message, in the form this one writes
        Database("OnlineGaming/LobbyChat/" + DateTime.UtcNow.Ticks).SetValueAsync(new Dictionary<string, object> { { "Name", "Dilan" }, { "Message", "Roj bash" } });
        // The tick key sorts after this phone's own message, so Dilan's line comes second, each
        // line "Name: Message".
        Run.Do("wait 0.1");
        Assert.Equal("Rojan: Silav  heval\nDilan: Roj bash", menu.MessagesInputField.text);

        Run.Do("call MainShowManager PlayTabBTN");
        Assert.True(menu.PlayScreen.activeSelf);
        Assert.False(menu.ChatScreen.activeSelf);
        Run.NoErrors();
    }

    [Fact]
    public void TheChatShowsWhatIsThereWhenTheLobbyOpensAndAnEmptyLineSendsNothing()
    {
        Start(fbUser: User);
        // Written before the lobby opens, so it is there on the first read.
        Database("OnlineGaming/LobbyChat/1").SetValueAsync(new Dictionary<string, object> { { "Name", "Dilan" }, { "Message", "Kes heye?" } });
        MainMenuManager menu = Menu();
        Run.Do("call MainShowManager FBLoginClicked", "call MainShowManager OnlineBTN", "wait 1.5", "call MainShowManager ChatTabBTN");
        Assert.Equal("Dilan: Kes heye?", menu.MessagesInputField.text);

        // Enter on an empty input sends nothing and adds no line.
        Run.Do("call MainShowManager ChatEnter", "wait 0.1");
        Assert.Equal("Dilan: Kes heye?", menu.MessagesInputField.text);

        // Escape closes the lobby, so its chat screen is no longer shown.
        Run.Do("escape");
        Assert.False(menu.ChatScreen.activeInHierarchy);
        Run.Do("call MainShowManager OnlineBTN", "wait 1.5", "call MainShowManager ChatTabBTN", "type ChatInput Ez im", "call MainShowManager ChatEnter", "wait 0.1");
        // Reopening the lobby does not repeat Dilan's message; only the new line is added.
        Assert.Equal("Dilan: Kes heye?\nRojan: Ez im", menu.MessagesInputField.text);
        Run.NoErrors();
    }

    [Fact]
    public void TheChatAsksAPlayerNotSignedInToSignInFirst()
    {
        Start();
        MainMenuManager menu = Menu();
        // Without sign-in the chat tab shows a sign-in notice and stays on the play screen.
        Run.Do("call MainShowManager OnlineBTN", "wait 1.5", "call MainShowManager ChatTabBTN");
        Assert.True(menu.FBLoginRequired.activeSelf);
        Assert.False(menu.ChatScreen.activeSelf);
        Assert.True(menu.PlayScreen.activeSelf);
        // The notice hides itself after about two seconds.
        Run.Do("wait 2.5");
        Assert.False(menu.FBLoginRequired.activeSelf);
        Run.NoErrors();
    }

    // ---- the online score

    [Fact]
    public void APhoneWithNoOnlineScoreRestoresTheSignedInPlayersFromTheDatabase()
    {
        string device = Start(fbUser: User);
        // Signs in so the user ID is kept in the device's prefs before the score is written.
        Run.Do("call MainShowManager FBLoginClicked", "wait 0.5");
        Database("PlayersScores/1001/score").SetValueAsync("2500");

        // The device is passed back, so the database with the score is kept too.
        Start(device);
        Text score = Menu().OnlineScoreTXT;
        Run.Do("wait 1.5");
        // At one and a half seconds the score has not been fetched yet.
        Assert.Equal("0p", score.text);
        Run.Do("wait 1");
        // 2500 is shown shortened as "2.5Kp".
        Assert.Equal("2.5Kp", score.text);
        // The fetched score is also stored encrypted; decrypting it gives back "2500".
        Assert.Equal("2500", new StandardEncryptor().Decrypt(PlayerPrefs.GetString("MyOnlineScore")));
        Run.NoErrors();
    }

    [Fact]
    public void SignInFetchesTheScoreAndOnlyAScoreOfTheSignedInPlayerIsTaken()
    {
        Start();
        // A score for 1002 with nobody signed in must not be shown.
        Database("PlayersScores/1002/score").SetValueAsync("900");
        Text score = Menu().OnlineScoreTXT;
        Run.Do("wait 3");
        Assert.Equal("0p", score.text);

        Start(fbUser: User);
        // This run is signed in as 1001, so the score of 1002 is still not taken.
        Database("PlayersScores/1002/score").SetValueAsync("900");
        score = Menu().OnlineScoreTXT;
        Run.Do("call MainShowManager FBLoginClicked", "wait 3");
        Assert.Equal("0p", score.text);
        Database("PlayersScores/1001/score").SetValueAsync("1234567");
        // The score written for 1001 is fetched by a second sign-in click, and 1234567 shows as
        // "1.23Mp".
        Run.Do("call MainShowManager FBLoginClicked", "wait 0.2");
        Assert.Equal("1.23Mp", score.text);
        Run.NoErrors();
    }
}
