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
}
