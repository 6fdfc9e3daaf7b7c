using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Two players on one phone (ChooseGameType.Level 0): GameManagerScript in scene 1, by clicks and frames.</summary>
public class OnePhoneTests
{
    // The menu's "two players" button, the scene loaded and the game's one second of start.
    static readonly string[] Begin = { "call MainShowManager TowPlayerBTN", "wait 2", "wait 1.5" };

    // X (player 1) fills the outer ring, a mill on stones 3, 5, 7 and 8, and takes O's inner stones; O places on odd
    // places of the inner and middle rings. Then X opens and closes the mill 1-2-3 by 2-10-2 while O walks 9-16-9
    // and 15-16-15, taking 17, 16 and 11: O is left with two stones.
    static readonly string[] Game =
    {
        "click 1", "wait 0.5", "click 17", "wait 0.5", "click 2", "wait 0.5", "click 19", "wait 0.5",
        "click 3", "wait 0.5", "click 17", "wait 0.5",
        "click 21", "wait 0.5", "click 4", "wait 0.5", "click 23", "wait 0.5", "click 5", "wait 0.5", "click 19", "wait 0.5",
        "click 9", "wait 0.5", "click 6", "wait 0.5", "click 11", "wait 0.5", "click 7", "wait 0.5", "click 21", "wait 0.5",
        "click 13", "wait 0.5", "click 8", "wait 0.5", "click 23", "wait 0.5",
        "click 15", "wait 0.5", "click 20", "wait 0.5", "click 17", "wait 0.5",
        "click 2", "click 10", "wait 0.5", "click 9", "click 16", "wait 0.5", "click 10", "click 2", "wait 0.5", "click 17", "wait 0.5",
        "click 16", "click 9", "wait 0.5", "click 2", "click 10", "wait 0.5", "click 9", "click 16", "wait 0.5", "click 10", "click 2", "wait 0.5", "click 16", "wait 0.5",
        "click 15", "click 16", "wait 0.5", "click 2", "click 10", "wait 0.5", "click 16", "click 15", "wait 0.5", "click 10", "click 2", "wait 0.5", "click 11", "wait 0.5",
    };

    static GameManagerScript Game0()
    {
        // Fails the test unless this scene's manager is GameManagerScript, and hands it back typed
        // for the asserts.
        return Assert.IsType<GameManagerScript>(Program.Manager());
    }

    [Fact]
    public void TwoPlayersPlayAGameToItsEnd()
    {
        Run.Start();
        Run.Do(Begin);
        Run.Do(Game);
        // A second more after the last take, so the end of the game has been reached before it is
        // read.
        Run.Do("wait 1");

        GameManagerScript gm = Game0();
        // Phase 6 is the phase every test here asserts once a game has ended.
        Assert.Equal(6, gm.Phase);
        // O placed nine and lost seven ("O 7" below): 9 - 7 = 2 left. X lost none, so keeps all
        // nine.
        Assert.Equal(2, gm.SocendPlayrStonesCounter);
        Assert.Equal(9, gm.FirstPlayrStonesCounter);
        string screen = Program.Screen();
        Assert.Contains("taken: X 0, O 7", screen);
        Assert.Contains("EndWindowImage0 [isShow]", screen);
        Run.NoErrors();
    }

    // ---- what differs from the other levels

    [Fact]
    public void BothPlayersClickOnThisPhone()
    {
        Run.Start();
        Run.Do(Begin);
        GameManagerScript gm = Game0();
        Assert.Equal(0, gm.Phase);
        Assert.Equal(1, gm.PlayerRole);

        Run.Do("click 1", "wait 0.5");
        // PlacesKeys holds the number of the player whose stone is on a place.
        Assert.Equal(1, gm.PlacesKeys[1]);
        // On this level the role alternates 1, 2, 1 on the one phone, so both players' clicks come
        // from here.
        Assert.Equal(2, gm.PlayerRole);

        Run.Do("click 17", "wait 0.5");
        Assert.Equal(2, gm.PlacesKeys[17]);
        Assert.Equal("2stStones", gm.StonesGO.Single(s => s.name == "17").tag);
        Assert.Equal(1, gm.PlayerRole);
        Run.NoErrors();
    }

    [Fact]
    public void TheLevelPicksTheManager()
    {
        Run.Start();
        Run.Do(Begin);
        GameObject manager = GameObject.Find("GameManager");
        Assert.True(manager.GetComponent<GameManagerScript>().enabled);
        Assert.False(manager.GetComponent<ExpertComputerVSGameManager>().enabled);

        // A fresh phone. The one-player button leaves the same GameManager object with the expert
        // manager enabled instead.
        Run.Start();
        Run.Do("call MainShowManager OnePlayerBTN", "wait 2", "wait 1.5", "click 1", "wait 3");
        manager = GameObject.Find("GameManager");
        Assert.False(manager.GetComponent<GameManagerScript>().enabled);
        ExpertComputerVSGameManager expert = Assert.IsType<ExpertComputerVSGameManager>(Program.Manager());
        Assert.Contains(2, expert.PlacesKeys);             // the computer has set a stone
        Run.NoErrors();
    }
}
