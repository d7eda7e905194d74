using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the host's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    readonly StringWriter output = new StringWriter();
    SinglePlayer game;

    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        Social.localUser.willSignIn = true;
        Social.sent.Clear();
        Console.SetOut(output);
        Scene.Load();
    }

    void Play(int course, bool practice = false)
    {
        Scene.Play(course, practice);
        Scene.Wait(0.1f);
        game = Scene.game;
    }

    [Fact]
    public void StartOnCourse()
    {
        Play(2);

        Assert.Equal("2 3 3 2 3 3 2 3 3 3 2 2 3 2 2 2 3 3", string.Join(" ", game.parTexts.Select(t => t.text)));
        Assert.Equal("46", game.parTotalText.text);
        Assert.Equal(GameObject.FindGameObjectsWithTag("HoleStart").Single(go => go.name == "Hole01Start").transform.position, game.ball.transform.position);
        Assert.Equal(("1", "0"), (game.holeIntText.text, game.strokeIntText.text));
        Assert.True(game.cameras[0].gameObject.activeSelf && game.mainPanel.activeSelf);
    }

    [Fact]
    public void FirstStrokeInTheHoleCountsAnAceAndMovesOn()
    {
        PlayerPrefs.SetInt("aces", 4);
        Play(0);
        game.hitBall(250);
        Scene.Wait(11);

        Assert.Equal(5, PlayerPrefs.GetInt("aces"));
        Assert.True(game.aceText.color.a > 0 && game.scorecard.activeSelf);
        Assert.Equal(new[] { 100.0, 1, 1, 1 }, new[] { "HOLE_IN_ONE", "5_ACES", "10_ACES", "50_ACES" }.Select(a => Social.sent["ACHIEVEMENT_" + a + "_ID"]));
        Assert.Contains("sound: in hole", output.ToString());
        Scene.Wait(2);
        Assert.Equal(("2", "0"), (game.holeIntText.text, game.strokeIntText.text));
    }

    [Fact]
    public void WaterCostsAPenaltyStrokeAndPutsTheBallBack()
    {
        Play(0);
        game.setRotateInt(1);
        Scene.Wait(1);
        game.setRotateInt(0);
        game.hitBall(150);
        Scene.Wait(10);

        Assert.Contains("sound: splash", output.ToString());
        Assert.Equal(new Vector3(0, 0, 0), game.ball.transform.position);
        Assert.Equal(("2", "2", "2"), (game.scoreTexts[0].text, game.strokeIntText.text, game.scoreTotalText.text));
    }
}
