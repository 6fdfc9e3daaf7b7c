/*
 * Starts a fresh run, lets ten seconds pass, then checks that both splash doors have moved apart
 * and that a new phone's online score shows 0p.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests
{
    [Fact]
    public void MainMenuStartsOpensTheSplashAndShowsTheOnlineScore()
    {
        Run.Start();
        Transform splash = GameObject.Find("SplashScreen").transform;
        // The right door's starting x also bounds the left door, which must end past its negative.
        float door = splash.GetChild(1).position.x;
        Run.Do("wait 10");
        Assert.True(splash.GetChild(1).position.x > door + 1, "the right door opens");
        Assert.True(splash.GetChild(0).position.x < -door - 1, "the left door opens");
        Assert.Equal("0p", GameObject.Find("OnlineScoreTXT").GetComponent<Text>().text);
        Run.NoErrors();
    }
}
