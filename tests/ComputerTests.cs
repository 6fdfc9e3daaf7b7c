using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Against the computer: scene 1 at level 1, the player's stones X (player 1), the computer's O (player 2).
public class ComputerTests
{
    /// <summary>
    /// A fresh device unless one is given. The three seconds let scene 1 load before its manager is
    /// read.
    /// </summary>
    internal static ExpertComputerVSGameManager StartGame(string device = null)
    {
        Run.Start(device);
        Run.Do("call MainShowManager OnePlayerBTN", "wait 3");
        return (ExpertComputerVSGameManager)Program.Manager();
    }

    /// <summary>Lays out a position of the moving phase ('X', 'O' or '.' for places 1-24) in the game on the screen
    /// and lets the game hand the turn to the given player.</summary>
    internal static ExpertComputerVSGameManager Position(string board, int turn)
    {
        ExpertComputerVSGameManager gm = (ExpertComputerVSGameManager)Program.Manager();
        // X's stones are StonesGO[1..9] and O's StonesGO[10..18], handed out in place order. With
        // O on 9, 13 and 17, StonesGO[10] goes to 9 and StonesGO[12] to 17.
        int x = 1, o = 10;
        for (int place = 1; place <= 24; place++)
        {
            // The board needs 24 characters of 'X', 'O' or '.'; place p is character p-1.
            char c = board[place - 1];
            gm.PlacesKeys[place] = c == 'X' ? 1 : c == 'O' ? 2 : 0;
            if (c == '.') continue;
            GameObject stone = gm.StonesGO[c == 'X' ? x++ : o++];
            Vector3 at = gm.PlacesGO[place].transform.position;
            // A stone's name is its place. Stones left off the board are named OUT below.
            stone.name = place.ToString();
            stone.transform.position = new Vector3(at.x, 1, at.z);
        }
        for (; x <= 9; x++) gm.StonesGO[x].name = "OUT";
        for (; o <= 18; o++) gm.StonesGO[o].name = "OUT";
        // One past each player's last stone (9 and 18), so neither has a stone left to place.
        gm.FirstPlayerStonesOrder = 10;
        gm.SocendPlayerStonesOrder = 19;
        gm.FirstPlayrStonesCounter = board.Count(c => c == 'X');
        gm.SocendPlayrStonesCounter = board.Count(c => c == 'O');
        // Set to the other player because phase 5 passes the turn on: turn 1 sets role 2 here.
        gm.PlayerRole = turn == 1 ? 2 : 1;
        gm.Phase = 5;   // the game hands the turn over
        // Gives the handover time to run before the caller clicks.
        Run.Do("wait 0.5");
        return gm;
    }

    [Fact]
    public void AGameEndsWithTheScoreSavedAndTheNextGameStartsFromIt()
    {
        // a whole game from the menu, the player's clicks as a run recorded them: the computer is left with two stones
        string device = Run.Start(seed: 2);
        Run.Do(File.ReadAllLines(Path.Combine(Run.Root, "tests", "ComputerGame.txt")));
        ExpertComputerVSGameManager gm = (ExpertComputerVSGameManager)Program.Manager();
        Assert.Equal(6, gm.Phase);
        Assert.Equal(2, gm.SocendPlayrStonesCounter);
        Assert.Equal(50f, float.Parse(new StandardEncryptor().Decrypt(PlayerPrefs.GetString("Score"))));
        Assert.Contains("Plus50GO [isShow]", Program.Screen());
        Run.NoErrors();

        // Same device, so the saved score carries into the new game.
        StartGame(device);
        Assert.Equal("50", GameObject.Find("ScoreText").GetComponent<TextMesh>().text);
    }

    [Fact]
    public void AMillTakesAFreeStoneButNotOneInAMill()
    {
        StartGame();
        ExpertComputerVSGameManager gm = Position("XX.X....O...O...OOO.....", 1);
        // Moving 4 to 3 closes X's 1-2-3, and phase 4 waits for a stone to take.
        Run.Do("click 4", "wait 0.5", "click 3", "wait 1.5");
        Assert.Equal(4, gm.Phase);
        // 17 stands in O's mill 17-18-19, so the click takes nothing.
        Run.Do("click 17", "wait 1");
        Assert.Equal("17", gm.StonesGO[12].name);
        Assert.Equal(5, gm.SocendPlayrStonesCounter);
        // 9 is free: StonesGO[10] leaves and O's count drops to 4.
        Run.Do("click 9", "wait 2");
        Assert.Equal("OUT", gm.StonesGO[10].name);
        Assert.Equal(4, gm.SocendPlayrStonesCounter);
        Assert.NotEqual(4, gm.Phase);
        Run.NoErrors();
    }

    [Fact]
    public void APlayerWithNoMoveLoses()
    {
        // the computer's stones on 1-2-3 are shut in; the player's move leaves it no move
        StartGame();
        ExpertComputerVSGameManager gm = Position("OOOX...X.X.........X....", 1);
        Run.Do("click 20", "wait 0.5", "click 21", "wait 2");
        Assert.Equal(6, gm.Phase);
        Assert.Equal(2, gm.SocendPlayrStonesCounter);
        Run.NoErrors();
    }

    [Fact]
    public void EachMoveIsWrittenToTheMovesDatabaseAndFoundAgain()
    {
        ExpertComputerVSGameManager gm = StartGame();
        string empty = gm.GetBoardState();
        Run.Do("click 1", "wait 2");
        // Single also checks that the first click was written exactly once.
        Move move = new DataService("Moves.db").GetMatchedBoard(empty).Single();
        Assert.Equal(1, move.Player);
        Assert.Equal(1, move.To);
        Run.NoErrors();
    }

    [Fact]
    public void TheComputerMovesAFreeStoneFirstThenOneOfItsMillButNotOneThatBlocksAMill()
    {
        // O's free stone on 20 can go to 12 only; its mill 15-16-9 has an X beside each stone and stays
        StartGame();
        ExpertComputerVSGameManager gm = Position(".......XOX...XOO..XOOOX.", 2);
        Run.Do("wait 3");
        Assert.Equal(2, gm.PlacesKeys[12]);
        Assert.Equal(2, gm.PlacesKeys[16]);
        Run.NoErrors();

        // O's other stones are on 7, blocking X's 7-8-1, and in the mill: O opens the mill (16 to 24)
        StartGame();
        gm = Position("X.....OXOX...XOO........", 2);
        Run.Do("wait 3");
        Assert.Equal(2, gm.PlacesKeys[7]);
        Assert.Equal(2, gm.PlacesKeys[24]);
        Run.NoErrors();
    }

    [Theory]
    [InlineData(".O.OO.X..O..X..X.O.X.X..", 16, 24)]    // 2 to 3 closes 3-4-5, back closes 2-10-18
    [InlineData(".O..X.OO.OX..X...O..X..X", 24, 17)]    // 2 and 1: 7-8-1
    [InlineData(".O.X..X..O.OO.X..O..X..X", 24, 17)]    // 10 and 11: 11-12-13
    [InlineData(".O.X..X..O..X.OO.O..X..X", 7, 6)]      // 10 and 9: 15-16-9
    [InlineData(".O.X..X..O..X..X.O.OO.X.", 7, 6)]      // 18 and 19: 19-20-21
    [InlineData(".O.X..X..O..X..X.O..X.OO", 7, 6)]      // 18 and 17: 23-24-17
    public void AStoneThatClosesTwoMillsInTurnIsOneBrwanjeya(string board, int from, int to)
    {
        // O's stone steps out of its mill 2-10-18 to close another, the player moves, and it steps back
        StartGame();
        ExpertComputerVSGameManager gm = Position(board, 2);
        // The first wait lets O step out of 2-10-18, the clicks make X's move, and the last wait
        // lets O step back.
        Run.Do("wait 3", "click " + from, "wait 0.5", "click " + to, "wait 3");
        Assert.All(new[] { 2, 10, 18 }, place => Assert.Equal(2, gm.PlacesKeys[place]));
        // The sound plays once for the whole step out and back.
        Assert.Equal(1, gm.GetComponent<AudioSource>().Played.Count(clip => clip == "BarwanjyaSFX"));
        Run.NoErrors();
    }

    [Fact]
    public void TheComputerClosesAMillByAMoveWhileItsMillOneTwoThreeStands()
    {
        StartGame();
        // A stone can reach 7 only from 6, 8 or 15, and 15 is empty. Only 8 to 7 closes 5-6-7, and
        // 1-2-3 stays standing.
        ExpertComputerVSGameManager gm = Position("OOO.OO.O....X.......X..X", 2);
        Run.Do("wait 3");
        Assert.Equal(2, gm.PlacesKeys[7]);
        Run.NoErrors();
    }
}
