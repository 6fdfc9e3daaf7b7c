/*
 * Drives the game scene against the computer through its window buttons. Each test starts a game
 * with ComputerTests.StartGame or Run.Start, feeds Run.Do script steps (calls to ShowManager
 * methods, board clicks, escape presses and waits in seconds), then checks the ShowManagerScript
 * windows, the board in PlacesKeys, PlayerPrefs, played sounds or printed output. Each test ends
 * with Run.NoErrors. WinAGame depends on ComputerTests.Position, which lays out a board and hands
 * the turn over.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The windows of the game scene on one phone (scene 1, against the computer), by what their buttons call.
public class GameWindowTests
{
    // The computer shut in on 1-2-3: the player's move 20 -> 21 ends the game, won.
    static void WinAGame()
    {
        // Turn 1 gives the move to the player; ComputerTests.APlayerWithNoMoveLoses plays this
        // same position and move to phase 6, the end of the game.
        ComputerTests.Position("OOOX...X.X.........X....", 1);
        // There is no wait after the last click, so each caller waits as long as it needs: 1
        // second to see the darkening, 5 seconds for the whole end.
        Run.Do("click 20", "wait 0.5", "click 21");
    }

    [Fact]
    public void PauseBlocksTheBoardUntilBackAndEscapeDoesBoth()
    {
        ExpertComputerVSGameManager gm = ComputerTests.StartGame();
        ShowManagerScript show = Run.Show();
        // The click on place 1 comes while paused, and PlacesKeys[1] stays 0, which shows the
        // block window swallowed it.
        Run.Do("call ShowManager PauseBTNClicked", "click 1", "wait 1");
        Assert.True(show.PauseMenu.activeSelf);
        Assert.True(show.BlockWindow.activeSelf);
        Assert.Equal(0, gm.PlacesKeys[1]);

        // The first escape closes both the pause menu and the block window, and the second opens
        // the pause menu again.
        Run.Do("escape");
        Assert.False(show.PauseMenu.activeSelf);
        Assert.False(show.BlockWindow.activeSelf);
        Run.Do("escape");
        Assert.True(show.PauseMenu.activeSelf);
        // After Back, the same click on place 1 now puts the player's stone there, so
        // PlacesKeys[1] becomes 1.
        Run.Do("call ShowManager BackBTNClicked 0", "wait 1", "click 1", "wait 1");
        Assert.False(show.PauseMenu.activeSelf);
        Assert.Equal(1, gm.PlacesKeys[1]);
        Run.NoErrors();
    }

    [Fact]
    public void TheSoundButtonTurnsTheSoundOffAndOnAndDimsItself()
    {
        ComputerTests.StartGame();
        ShowManagerScript show = Run.Show();
        Run.Do("call ShowManager AudioBTNClicked");
        Assert.True(AudioListener.pause);
        // Alpha 0.6 marks the sound as off and 1 marks it as on again.
        Assert.Equal(0.6f, show.AudioBTNGO.GetComponent<SpriteRenderer>().color.a);
        Run.Do("call ShowManager AudioBTNClicked");
        Assert.False(AudioListener.pause);
        Assert.Equal(1f, show.AudioBTNGO.GetComponent<SpriteRenderer>().color.a);
        Run.NoErrors();
    }

    [Fact]
    public void RestartStartsTheSceneAgainAtTheSameLevel()
    {
        ExpertComputerVSGameManager gm = ComputerTests.StartGame();
        // Clicking place 1 first leaves a player stone on the board, so an empty board after the
        // restart shows it really started again.
        Run.Do("click 1", "wait 2", "call ShowManager RestartBTN true", "wait 2");
        var again = (ExpertComputerVSGameManager)Program.Manager();
        Assert.NotSame(gm, again);
        Assert.Equal(1, Application.loadedLevel);
        Assert.DoesNotContain(1, again.PlacesKeys);
        Run.NoErrors();
    }

    [Fact]
    public void HomeGoesBackToTheMenu()
    {
        ComputerTests.StartGame();
        Run.Do("call ShowManager HomeBTNClickedFun", "wait 1");
        Assert.Equal(0, Application.loadedLevel);
        Assert.NotNull(GameObject.Find("MainShowManager"));
        Run.NoErrors();
    }

    [Fact]
    public void TheEndDarkensTheBoardShowsTheWindowAndPlayAgainStartsANewGame()
    {
        ComputerTests.StartGame();
        ShowManagerScript show = Run.Show();
        AudioSource music = GameObject.Find("AudioListenerGo").GetComponent<AudioSource>();
        WinAGame();
        Run.Do("wait 1");
        Assert.False(music.isPlaying);
        // These checks run at 1 second, while the board darkens and before the end window shows.
        // The music is stopped until then and plays again at the checks after the 3-second wait.
        Assert.True(show.BlackWindow.GetComponent<SpriteRenderer>().color.a > 0.1f);
        Assert.True(show.BlackWindow.GetComponent<BoxCollider>().enabled);
        Run.Do("wait 3");
        Assert.True(show.EndWindowImage[0].GetComponent<Animator>().GetBool("isShow"));
        Assert.Contains("WinSFX", show.GetComponent<AudioSource>().Played);
        Assert.True(show.Plus50GO.GetComponent<Animator>().GetBool("isShow"));
        Assert.True(show.ScorePanel.GetComponent<SpriteRenderer>().color.a > 0.5f);
        Assert.True(show.BTNS.All(b => b.GetComponent<Animator>().GetBool("BtnShow")));
        Assert.True(music.isPlaying);
        // Exactly two StarsGo objects must exist once the end window is shown.
        Assert.Equal(2, Engine.AllObjects().Count(g => g.name == "StarsGo"));

        Run.Do("call ShowManager PlayAgainAtGameEnd", "wait 2");
        ExpertComputerVSGameManager again = (ExpertComputerVSGameManager)Program.Manager();
        Assert.Equal(0, again.Phase);
        Assert.False(Run.Show().EndWindowImage[0].GetComponent<Animator>().GetBool("isShow"));
        Run.NoErrors();
    }

    [Fact]
    public void RateUsAsksAtTheSecondFinishedGameAndNoMoreOnceRated()
    {
        ComputerTests.StartGame();
        WinAGame();
        // The 5-second wait lets the first game's end run out. Then no rating window appears; it
        // first appears after the second finished game.
        Run.Do("wait 5");
        Assert.False(Run.Show().RateUSWinow.activeSelf);
        Run.Do("call ShowManager PlayAgainAtGameEnd", "wait 2");
        WinAGame();
        Run.Do("wait 1");
        Assert.True(Run.Show().RateUSWinow.activeSelf);
        Run.Do("call ShowManager LaterBTNClicked");
        Assert.False(Run.Show().RateUSWinow.activeSelf);

        // Run.Printed returns what the listed steps printed, so this shows the store page being
        // opened.
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.TalviVan.brwanjeya", Run.Printed("call ShowManager RateUSBTNClicked"));
        Assert.Equal(7f, PlayerPrefs.GetFloat("RateCounter"));
        Run.NoErrors();
    }

    [Fact]
    public void ShareSavesTheScreenAndSendsTheIntentOrShowsTheNoInternetWindow()
    {
        ComputerTests.StartGame();
        string printed = Run.Printed("call ShowManager ShareAndCheckInternet", "wait 0.5");
        string png = Directory.GetFiles(Application.persistentDataPath, "*.png").Single();
        byte[] header = File.ReadAllBytes(png).Take(24).ToArray();
        // A PNG file starts with an 8-byte signature, the IHDR chunk's length and its type, so
        // bytes 16 to 19 hold the image width, big-endian. For a screen 1000 pixels wide, the shot
        // must be 800.
        Assert.Equal((int)(Screen.width * 0.8f), header[16] << 24 | header[17] << 16 | header[18] << 8 | header[19]);
        Assert.Contains("putExtra(\"android.content.Intent.EXTRA_STREAM\", android.net.Uri.parse)", printed);
        Assert.Contains("startActivity", printed);

        // This is a fresh run with no internet. The menu steps are repeated here with a 2-second
        // wait instead of StartGame's 3 seconds.
        Run.Start(internet: false);
        Run.Do("call MainShowManager OnePlayerBTN", "wait 2", "call ShowManager ShareAndCheckInternet", "wait 0.5");
        Assert.True(Run.Show().NoInternetWindow.activeSelf);
        Run.Do("call ShowManager XOrBackShareWindowsBTNClicked");
        Assert.False(Run.Show().NoInternetWindow.activeSelf);
        Run.NoErrors();
    }
}
