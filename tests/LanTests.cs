using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

/// <summary>Two phones on a LAN (scene 2, GameManagerLocal): this run creates the game and plays X (the server),
/// another run (Run.Phone) joins it and plays O; both in real time over loopback, the master server a shared folder.</summary>
public class LanTests : IDisposable
{
    // Each action of the game in its own slot on both phones, long enough for the other phone to show it; a click is
    // a frame that the clock does not wait for.
    const string Slot = "wait 0.6";

    static readonly string[] Create = { "call MainShowManager LocalBTN", "wait 1", "call MainShowManager CreateGameBTN" };
    // The join polls the host list for three seconds and connects: the joining phone's time is then the creator's.
    static readonly string[] Join = { "call MainShowManager LocalBTN", "wait 1", "call MainShowManager JoinGameBTN", "wait 3", "wait 1.5" };

    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own folder, port and master
    /// server.
    /// </summary>
    readonly string folder = Directory.CreateTempSubdirectory("lan").FullName;
    readonly Dictionary<string, string> shared = new Dictionary<string, string>();

    public LanTests()
    {
        // Port 0 lets the system pick a free port. Stopping the listener releases it so the game
        // can bind it.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        shared["BRW_NETWORK_PORT"] = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
        free.Stop();
        shared["BRW_MASTER_SERVER_DIR"] = Path.Combine(folder, "masterserver");
        // Set for this process. The other phone gets the same values through its settings.
        foreach (var setting in shared) Environment.SetEnvironmentVariable(setting.Key, setting.Value);
    }

    public void Dispose()
    {
        Network.Disconnect();
        // BRW_REAL_TIME, set by CreateAndJoin, is cleared too, so the next test in this process
        // does not inherit it.
        foreach (string key in shared.Keys.Append("BRW_REAL_TIME")) Environment.SetEnvironmentVariable(key, null);
    }

    /// <summary>This run creates a game in real time; the other phone, started first, joins it with its script.</summary>
    Process CreateAndJoin(IEnumerable<string> otherPhone)
    {
        // Must be set before Run.Start so that this run starts in real time.
        Environment.SetEnvironmentVariable("BRW_REAL_TIME", "1");
        Run.Start();
        var settings = new Dictionary<string, string>(shared)
        {
            { "BRW_DEVICE_DIR", Path.Combine(folder, "phone2") }, { "BRW_DEVICE_ID", "phone-2" }, { "BRW_RANDOM_SEED", "2" },
        };
        // The joining phone starts first. Its Join polls for three seconds, and this run creates
        // the game within that time. Its script ends with quit.
        Process phone = Run.Phone(string.Join("\n", Join.Concat(otherPhone).Append("quit")) + "\n", settings);
        Run.Do(Create);
        // Allows up to ten seconds for the other phone to connect.
        Run.Until(() => Network.connections.Length > 0, 10);
        // Matches the last wait of Join, so both phones begin their game slots together.
        Run.Do("wait 1.5");
        return phone;
    }

    [Fact]
    public void TwoPhonesPlayALanGameToItsEndWithTheScores()
    {
        // O prints after X's first mill has taken 17, and at the end; accepts X's play again and prints the new game.
        var o = Run.Turns("O", 0, 6, Slot, Slot).Append("print").Concat(Run.Turns("O", 6, Run.Game.Length, Slot, Slot))
            .Concat(new[] { "wait 5.6", "print", "call ShowManager YesRequestBTN", "wait 2.5", "print", "wait 1" });
        Process phone = CreateAndJoin(o);

        // The board is read after the sixth turn, the same moment O prints.
        Run.Do(Run.Turns("X", 0, 6, Slot, Slot).ToArray());
        string afterMill = Program.Screen();
        Run.Do(Run.Turns("X", 6, Run.Game.Length, Slot, Slot).ToArray());
        GameManagerLocal gm = Assert.IsType<GameManagerLocal>(Program.Manager());
        ShowManagerScript show = Run.Show();
        Run.Until(() => show.BTNS[0].GetComponent<Animator>().GetBool("BtnShow"), 8);
        string end = Program.Screen();
        Assert.Equal(6, gm.Phase);
        Assert.Contains("taken: X 0, O 7", end);
        Assert.Contains("EndWindowImage0 [isShow]", end);
        Assert.Contains("Plus50GO [isShow]", end);
        // Scores are kept per UniqeID: the winner's +50 and the loser's -25, both on this phone.
        Assert.Equal(50, PlayerPrefs.GetFloat("PlayerOneScore_" + LocalScoreDB.UniqeID));
        Assert.Equal(-25, PlayerPrefs.GetFloat("PlayerTwoeScore_" + LocalScoreDB.UniqeID));
        // each phone keeps the other's ID in the slot of their scores
        Assert.Equal("phone-2", PlayerPrefs.GetString("PhonesID_" + LocalScoreDB.UniqeID));

        // Play again stays in the waiting window until O's YesRequestBTN arrives.
        Run.Do("call ShowManager PlayAgainAtGameEnd");
        Assert.True(show.WaitingLocalWindow.activeSelf);
        // A new manager and this phone's score shown as "50p" mark the new game.
        Run.Until(() => Program.Manager() != gm && GameObject.Find("GamePlayScore").GetComponent<TextMesh>().text == "50p", 5);
        Assert.Contains("OtherScore \"-25p\"", Program.Screen());
        Assert.Equal(0, Assert.IsType<GameManagerLocal>(Program.Manager()).Phase);
        Run.NoErrors();

        List<string> printed = Run.Prints(Run.Output(phone));
        // One output for each print in O's script.
        Assert.Equal(3, printed.Count);
        // Both phones show the same board at the same moment.
        Assert.Equal(Run.Boards(afterMill)[0], Run.Boards(printed[0])[0]);
        Assert.Contains("taken: X 0, O 1", printed[0]);
        Assert.Equal(Run.Boards(end)[0], Run.Boards(printed[1])[0]);
        Assert.Contains("EndWindowImage1 [isShow]", printed[1]);
        Assert.Contains("Negative25GO [isShow]", printed[1]);
        Assert.Contains("RestartRequest [shown]", printed[1]);
        Assert.Contains("in hand: X 9, O 9; taken: X 0, O 0", printed[2]);
        Assert.Contains("GamePlayScore \"50p\"", printed[2]);
        Assert.Contains("OtherScore \"-25p\"", printed[2]);
        Assert.EndsWith("errors: 0\n", printed[2]);
        // The other phone keeps this phone's ID under the same key, so each phone holds its
        // opponent's ID.
        JsonNode prefs = JsonNode.Parse(File.ReadAllText(Path.Combine(folder, "phone2", "prefs.json")));
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, (string)prefs["PhonesID_" + LocalScoreDB.UniqeID]);
    }

    // ---- what the LAN game rests on

    [Fact]
    public void AJoinWithNoGameCreatedShowsTheNoServerWindowForASecond()
    {
        Run.Start();
        // Join without its last waits, running to just past its three-second poll.
        Run.Do(Join.Take(3).Append("wait 3.1").ToArray());
        GameObject noServer = GameObject.Find("NetworkManager").GetComponent<NetworkManager>().NoserverGO;
        Assert.True(noServer.activeSelf);
        Assert.False(Network.isClient);
        Run.Do("wait 1");
        Assert.False(noServer.activeSelf);
        Assert.Equal(0, Application.loadedLevel);
        Run.NoErrors();
    }

    [Fact]
    public void APlayAgainRequestRefusedShowsTheRefusalToTheOneWhoAsked()
    {
        Process phone = CreateAndJoin(new[] { "wait 0.5", "print", "call ShowManager NoRequestBTN", "print", "wait 4" });
        GameManagerLocal gm = Assert.IsType<GameManagerLocal>(Program.Manager());
        ShowManagerScript show = Run.Show();
        // The request is sent mid-game, one move in.
        Run.Do("click 1", "wait 0.1", "call ShowManager PlayAgainAtGameEnd");
        Assert.True(show.WaitingLocalWindow.activeSelf);
        Run.Until(() => show.RefuseWindow.activeSelf, 3);
        Assert.False(show.WaitingLocalWindow.activeSelf);
        Run.Do("wait 3");
        Assert.False(show.RefuseWindow.activeSelf);
        // A refusal leaves the same game running, with X still on 1.
        Assert.Same(gm, Program.Manager());
        Assert.Equal(1, gm.PlacesKeys[1]);
        Run.NoErrors();

        List<string> printed = Run.Prints(Run.Output(phone));
        Assert.Contains("RestartRequest [shown]", printed[0]);
        Assert.DoesNotContain("RestartRequest", printed[1]);
        Assert.Contains("1X", printed[1]);
    }

    [Fact]
    public void TheOtherPhoneLeavingMidGameEndsItForTheOneThatStays()
    {
        // The other phone's script ends after its move and then quits, which leaves the game.
        Process phone = CreateAndJoin(new[] { "wait 0.6", "click 17", "wait 0.5" });
        GameManagerLocal gm = Assert.IsType<GameManagerLocal>(Program.Manager());
        Run.Do("click 1");
        Run.Until(() => gm.Phase == 6, 3);
        Assert.Equal(1, gm.PlacesKeys[1]);
        Assert.Equal(2, gm.PlacesKeys[17]);
        Assert.Contains("errors: 0", Run.Output(phone));
        Run.Do("wait 1");
        Assert.Equal(2, gm.SocendPlayrStonesCounter);
        Assert.Contains("EndWindowImage0 [isShow]", Program.Screen());
        // After the end window the game returns to the menu by itself within six seconds and stops
        // serving.
        Run.Until(() => Application.loadedLevel == 0, 6);
        Assert.False(Network.isServer);
        Run.NoErrors();
    }
}
