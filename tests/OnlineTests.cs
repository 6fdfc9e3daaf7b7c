using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Firebase.Database;
using UnityEngine;
using Xunit;

/// <summary>Online play through the database (scene 3, OnlineGameManager): this run signs in as Ann, creates the room
/// "Ann" and plays X (the master); another run (Run.Phone) finds it in the lobby, joins it and plays O; both in real
/// time, the database a shared folder.</summary>
public class OnlineTests : IDisposable
{
    // Each turn in its own slot on both phones, long enough for the other phone to show it (a take moves the stone
    // off for half a second on both); a click is a frame that the clock does not wait for.
    const string Slot = "wait 0.7", TakeSlot = "wait 1.2";

    // The joining phone: the lobby once the room is there, then the first room of the list.
    static readonly string[] Join =
    {
        "wait 1.5", "call MainShowManager OnlineBTN", "wait 1", "print", "call OnlineManager ChooseRoomBTN 1", "call MainShowManager OnlineJoinBTN",
    };

    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own database folder.
    /// </summary>
    readonly string folder = Directory.CreateTempSubdirectory("online").FullName;
    readonly Dictionary<string, string> shared = new Dictionary<string, string>();
    /// <summary>
    /// Kept so Dispose can restore it after the test that switches to Swedish.
    /// </summary>
    readonly CultureInfo culture = CultureInfo.CurrentCulture;

    public OnlineTests()
    {
        shared["BRW_FIREBASE_DIR"] = Path.Combine(folder, "firebase");
        shared["BRW_DEVICE_ID"] = "phone-1";
        // Set here for this run and copied into the other phone's settings, so both phones see the
        // same database folder.
        foreach (var setting in shared) Environment.SetEnvironmentVariable(setting.Key, setting.Value);
    }

    public void Dispose()
    {
        // BRW_REAL_TIME is set by CreateAndJoin. Tests run one at a time in this process, so
        // leftovers would carry into the next test.
        foreach (string key in shared.Keys.Append("BRW_REAL_TIME")) Environment.SetEnvironmentVariable(key, null);
        CultureInfo.CurrentCulture = culture;
    }

    /// <summary>This run signs in and creates the room "Ann" in real time; the other phone, started at once, joins it
    /// and goes on with its script. Returns a second after this phone has asked whether the joiner may play.</summary>
    Process CreateAndJoin(IEnumerable<string> otherPhone)
    {
        // Set before Run.Start so this run keeps the same clock as the other phone, which always
        // runs in real time.
        Environment.SetEnvironmentVariable("BRW_REAL_TIME", "1");
        Run.Start(fbUser: "1001:Ann");
        // The other phone gets its own device folder, id and seed but shares the database folder.
        var settings = new Dictionary<string, string>(shared)
        {
            ["BRW_DEVICE_DIR"] = Path.Combine(folder, "phone2"), ["BRW_DEVICE_ID"] = "phone-2", ["BRW_RANDOM_SEED"] = "2", ["BRW_FB_USER"] = "",
        };
        // One command per line. "quit" ends the process, so Output can return.
        Process phone = Run.Phone(string.Join("\n", Join.Concat(otherPhone).Append("quit")) + "\n", settings);
        // The other phone starts first, and its script waits 1.5 seconds before opening the lobby,
        // by which time this run has created the room.
        Run.Do("call MainShowManager FBLoginClicked", "wait 0.5", "call MainShowManager OnlineBTN", "wait 0.5", "call MainShowManager OnlineCreateBTN");
        // Show() is null while no ShowManager is in the scene, for example during the scene
        // change.
        Run.Until(() => Run.Show() != null && Run.Show().PlayerJoinYesAndNo.activeSelf, 10);
        Run.Do("wait 1");
        return phone;
    }

    static OnlineGameManager Online()
    {
        return Assert.IsType<OnlineGameManager>(Program.Manager());
    }

    JsonNode Database(string path)
    {
        JsonNode node = JsonNode.Parse(File.ReadAllText(Path.Combine(folder, "firebase", "db.json")));
        // A missing key gives null, and null stays null down the rest of the path. The result is
        // null rather than an exception.
        foreach (string key in path.Split('/')) node = node == null ? null : node[key];
        return node;
    }

    static float MyOnlineScore()
    {
        // The score is stored encrypted as text in PlayerPrefs.
        return float.Parse(new StandardEncryptor().Decrypt(PlayerPrefs.GetString("MyOnlineScore")));
    }

    [Fact]
    public void TwoPhonesPlayAnOnlineGameToItsEndWithTheScores()
    {
        // O prints after X's first mill has taken 17, at the end, and once X has gone home (the room gone, O goes too).
        var o = new[] { "wait 2.5" }.Concat(Run.Turns("O", 0, 6, Slot, TakeSlot)).Append("print").Concat(Run.Turns("O", 6, Run.Game.Length, Slot, TakeSlot))
            .Concat(new[] { "wait 1.5", "print", "wait 4", "print" });
        Process phone = CreateAndJoin(o);
        Assert.Contains("JoinerName \"Player 1\"", Program.Screen());

        // Gives the answer time to reach the other phone before X's first turn.
        Run.Do("call ShowManager YesJoinBTN", "wait 1.4");
        Assert.False(Run.Show().PlayerJoinYesAndNo.activeSelf);
        // Entries 0 to 5 end with "X -17", X's first take, so afterMill is the board O prints
        // second.
        Run.Do(Run.Turns("X", 0, 6, Slot, TakeSlot).ToArray());
        string afterMill = Program.Screen();
        Run.Do(Run.Turns("X", 6, Run.Game.Length, Slot, TakeSlot).ToArray());
        OnlineGameManager gm = Online();
        // The +50 shows after the end, so frames run until it does.
        Run.Until(() => Run.Show().Plus50GO.GetComponent<Animator>().GetBool("isShow"), 3);
        string end = Program.Screen();
        Assert.Equal(6, gm.Phase);
        Assert.Contains("taken: X 0, O 7", end);
        Assert.Contains("EndWindowImage0 [isShow]", end);
        // The winner goes from 0 to 50, locally and in the database, where it is stored as text.
        Assert.Equal(50, MyOnlineScore());
        Assert.Equal("50", (string)Database("PlayersScores/1001/score"));

        Run.Do("wait 2", "call ShowManager HomeBTNClickedFun", "wait 1.5");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Contains("OnlineScoreTXT \"50p\"", Program.Screen());
        // Going home removes the room, so nothing is left under OnlineGaming.
        Assert.Null(Database("OnlineGaming"));
        Run.NoErrors();

        string output = Run.Output(phone);
        List<string> printed = Run.Prints(output);
        // O's four prints: the lobby, after the first mill, the end, and back at the menu.
        Assert.Equal(4, printed.Count);
        Assert.Contains("RoomsList \"1 Ann\"", printed[0]);
        // Only the board lines are compared, so both phones must show the same board.
        Assert.Equal(Run.Boards(afterMill)[0], Run.Boards(printed[1])[0]);
        Assert.Contains("taken: X 0, O 1", printed[1]);
        Assert.Equal(Run.Boards(end)[0], Run.Boards(printed[2])[0]);
        Assert.Contains("EndWindowImage1 [isShow]", printed[2]);
        Assert.Contains("Negative25GO [isShow]", printed[2]);
        // " 0," starts a print made in scene 0, the menu.
        Assert.StartsWith(" 0,", printed[3]);
        // The loser goes from 0 to -25.
        Assert.Contains("OnlineScoreTXT \"-25p\"", printed[3]);
        Assert.Contains("errors: 0", output);
    }

    // ---- the branches

    [Fact]
    public void ARefusedJoinPutsTheRoomBackInTheLobby()
    {
        // Refused, O is back in the lobby, where the room is again; O joins it again.
        Process phone = CreateAndJoin(new[] { "wait 3.5", "print", "call OnlineManager ChooseRoomBTN 1", "call MainShowManager OnlineJoinBTN", "wait 1" });
        Run.Do("call ShowManager NoJoinBTN", "wait 0.5");
        Assert.True(Run.Show().WaitingLocalWindow.activeSelf);
        Assert.False(Run.Show().PlayerJoinYesAndNo.activeSelf);
        // Refused, the room is back in the lobby under its creator's device id, with no second
        // player.
        Assert.Equal("phone-1", (string)Database("OnlineGaming/LobbyState/Ann"));
        Assert.Null(Database("OnlineGaming/PlayingState/Ann/Player2"));

        // O's script joins again, so the question is asked a second time.
        Run.Until(() => Run.Show().PlayerJoinYesAndNo.activeSelf, 6);
        Assert.False(OnlineManager.PlayerJoined);
        // The room has left the lobby again now that O has joined.
        Assert.Null(Database("OnlineGaming/LobbyState"));
        Run.NoErrors();

        string output = Run.Output(phone);
        List<string> printed = Run.Prints(output);
        // O's second print, taken after the refusal.
        Assert.StartsWith(" 0,", printed[1]);
        Assert.Contains("OnlineMenuWindow [shown]", printed[1]);
        Assert.Contains("RoomsList \"1 Ann\"", printed[1]);
        Assert.Contains("errors: 0", output);
    }

    [Fact]
    public void ThePlayerWhoseTimeRunsOutLoses()
    {
        // X, whose turn it is, does not play: his sixty seconds run out. X's phone writes numbers as in Swedish
        // ("−25"), and his score from before is -25, which O's phone shows.
        CultureInfo.CurrentCulture = new CultureInfo("sv-SE");
        // Written before either run starts, so both phones read -25 as this player's score.
        FirebaseDatabase.DefaultInstance.RootReference.Child("PlayersScores/1001/score").SetValueAsync("-25");
        // O prints after X's sixty seconds have run out.
        Process phone = CreateAndJoin(new[] { "wait 64.5", "print" });
        Run.Do("call ShowManager YesJoinBTN", "wait 1.5");
        Assert.Contains("Timer1Text \"59\"", Program.Screen());
        // 1.5 + 58 = 59.5 seconds, still short of sixty, so the game must not have ended yet.
        Run.Do("wait 58");
        OnlineGameManager gm = Online();
        Assert.NotEqual(6, gm.Phase);
        Run.Until(() => gm.Phase == 6, 3);
        Run.Until(() => Run.Show().Negative25GO.GetComponent<Animator>().GetBool("isShow"), 3);
        string end = Program.Screen();
        Assert.Contains("Timer1Text \"0\"", end);
        Assert.Contains("EndWindowImage1 [isShow]", end);
        // X's old score of -25 minus 25 for the loss gives -50. It must read back the same under
        // the Swedish culture.
        Assert.Equal(-50, MyOnlineScore());
        Run.NoErrors();

        string output = Run.Output(phone);
        string last = Run.Prints(output).Last();
        Assert.Contains("GamePlayScore \"-25p\"", last);
        Assert.Contains("stones player 1: 2, player 2: 9", last);
        Assert.Contains("EndWindowImage0 [isShow]", last);
        Assert.Contains("Plus50GO [isShow]", last);
        Assert.Contains("errors: 0", output);
    }

    [Fact]
    public void TheOtherPlayerLeavingEndsTheGame()
    {
        // O's app closes once the game has started: X, who no longer hears from it, wins and goes back to the menu.
        Process phone = CreateAndJoin(new[] { "wait 2" });
        Run.Do("call ShowManager YesJoinBTN");
        // Output waits for O's process to end, so O is gone before X plays on.
        Assert.Contains("errors: 0", Run.Output(phone));
        Environment.SetEnvironmentVariable("BRW_REAL_TIME", null);
        // With no word from O, the game ends within this time with X the winner.
        Run.Do("wait 17.5");
        Assert.Equal(6, Online().Phase);
        string end = Program.Screen();
        Assert.Contains("EndWindowImage0 [isShow]", end);
        Assert.Contains("Plus50GO [isShow]", end);
        Assert.Equal(50, MyOnlineScore());
        // The end window leads back to scene 0, and the room is removed.
        Run.Do("wait 5");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Null(Database("OnlineGaming"));
        Run.NoErrors();

        // A room whose creator's app has closed: the one who joins it waits for him, then is back in the lobby.
        Environment.SetEnvironmentVariable("BRW_DEVICE_ID", "phone-3");
        // Phone-3 creates a room. Starting phone-4 in this process then replaces it, as if its app
        // had closed.
        Run.Start(seed: 3);
        Run.Do("call MainShowManager OnlineBTN", "wait 0.5", "call MainShowManager OnlineCreateBTN", "wait 1");
        Environment.SetEnvironmentVariable("BRW_DEVICE_ID", "phone-4");
        Run.Start(seed: 4);
        Run.Do("call MainShowManager OnlineBTN", "wait 1", "call OnlineManager ChooseRoomBTN 1", "call MainShowManager OnlineJoinBTN", "wait 1");
        // Scene 3 is the online game, where the joiner waits for the creator.
        Assert.Equal(3, Application.loadedLevel);
        Assert.True(Run.Show().WaitingLocalWindow.activeSelf);
        // With no creator to answer, the joiner is sent back to the menu and the room is removed.
        Run.Do("wait 5");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Contains("OnlineMenuWindow [shown]", Program.Screen());
        Assert.Null(Database("OnlineGaming"));
        Run.NoErrors();
    }
}
