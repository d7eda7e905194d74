/*
 * Xunit tests that drive SinglePlayer through the host stubs. Each test builds a fresh scene,
 * starts a course with Play, calls the game's button methods directly and advances time with
 * Scene.Wait or single Host.Step frames. The tests then check label texts, panel and camera
 * activity, PlayerPrefs counters, the values collected in Social.sent, and the console output,
 * which carries the stubs' sounds, ads and sends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The tests share the host's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// Captures every Console write of the test, so sounds and ads can be matched as text.
    /// </summary>
    readonly StringWriter output = new StringWriter();
    SinglePlayer game;

    public GameTests()
    {
        // DeleteAll also removes the prefs file, so counters such as aces and rounds start from
        // zero and do not carry over from an earlier test.
        PlayerPrefs.DeleteAll();
        Social.localUser.willSignIn = true;
        Social.sent.Clear();
        Advertisement.result = ShowResult.Finished;
        Console.SetOut(output);
        Scene.Load();
    }

    void Play(int course, bool practice = false)
    {
        Scene.Play(course, practice);
        // Five frames let the newly active game run its Start and first Updates before anything is
        // checked.
        Scene.Wait(0.1f);
        game = Scene.game;
    }

    [Fact]
    public void StartOnCourse()
    {
        Play(2);

        Assert.Equal("2 3 3 2 3 3 2 3 3 3 2 2 3 2 2 2 3 3", string.Join(" ", game.parTexts.Select(t => t.text)));
        // 46 is the sum of the eighteen pars above: ten 3s and eight 2s.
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
        // Unturned, the ball heads straight along z toward the cup 20 ahead, so a 250 shot drops
        // in on the first stroke.
        game.hitBall(250);
        Scene.Wait(11);

        Assert.Equal(5, PlayerPrefs.GetInt("aces"));
        Assert.True(game.aceText.color.a > 0 && game.scorecard.activeSelf);
        // The one-off achievement reports full progress (100), while each ace counter is
        // incremented by one step from nothing.
        Assert.Equal(new[] { 100.0, 1, 1, 1 }, new[] { "HOLE_IN_ONE", "5_ACES", "10_ACES", "50_ACES" }.Select(a => Social.sent["ACHIEVEMENT_" + a + "_ID"]));
        Assert.Contains("sound: in hole", output.ToString());
        // This is the extra time before hole 2 is set up with its stroke count reset.
        Scene.Wait(2);
        Assert.Equal(("2", "0"), (game.holeIntText.text, game.strokeIntText.text));
    }

    [Fact]
    public void WaterCostsAPenaltyStrokeAndPutsTheBallBack()
    {
        Play(0);
        // A second of turning to the right sends the 150 shot into the water, which lies at x 4 to
        // 8.
        game.setRotateInt(1);
        Scene.Wait(1);
        game.setRotateInt(0);
        game.hitBall(150);
        Scene.Wait(10);

        Assert.Contains("sound: splash", output.ToString());
        Assert.Equal(new Vector3(0, 0, 0), game.ball.transform.position);
        // The shot plus its penalty stroke gives 2, and the ball is back at Hole01Start, (0, 0,
        // 0).
        Assert.Equal(("2", "2", "2"), (game.scoreTexts[0].text, game.strokeIntText.text, game.scoreTotalText.text));
    }

    /// <summary>
    /// Gives the change in the ball's yaw over a single 0.02 s frame.
    /// </summary>
    float Turn()
    {
        float heading = game.ball.transform.eulerAngles.y;
        Host.Step(0.02f);
        return game.ball.transform.eulerAngles.y - heading;
    }

    [Fact]
    public void AimTurnsFasterWhileHeldUpToItsCapAndStopsOnRelease()
    {
        Play(0);
        game.setRotateInt(-1);
        Scene.Wait(0.5f);
        float slow = Turn();
        Scene.Wait(2);
        float fast = Turn();
        Scene.Wait(2);

        Assert.True(slow < 0 && fast < slow);
        // Two more seconds past the first fast reading, the rate per frame no longer grows, within
        // three decimals.
        Assert.Equal(fast, Turn(), 3);
        Assert.Equal(game.ball.transform.eulerAngles, game.ballPos.transform.eulerAngles);
        game.setRotateInt(0);
        Assert.Equal(0, Turn());
    }

    [Fact]
    public void HitCountsTheStrokeThenGivesBackTheAimAndControlsAtRest()
    {
        Play(0);
        game.setRotateInt(1);
        Scene.Wait(0.5f);
        game.setRotateInt(0);
        Vector3 aim = game.ballPos.transform.eulerAngles;
        game.hitBall(150);

        Assert.Contains("sound: hit", output.ToString());
        Assert.Equal(("1", "1", "1"), (game.scoreTexts[0].text, game.strokeIntText.text, game.scoreTotalText.text));
        Assert.False(game.mainPanel.activeSelf || game.aimBalls[0].activeSelf);
        Scene.Wait(25);
        Vector3 position = game.ball.transform.position;
        // Forward is (sin y, 0, cos y), so a ball travelling straight along its aim ends with x /
        // z = tan(heading).
        Assert.Equal(Math.Tan(aim.y * Math.PI / 180), position.x / position.z, 3);
        // 25 seconds is long enough for the ball to come fully to rest.
        Assert.Equal(Vector3.zero, game.ball.GetComponent<Rigidbody>().velocity);
        Assert.Equal(aim, game.ball.transform.eulerAngles);
        Assert.True(game.mainPanel.activeSelf && game.aimBalls[0].activeSelf);
    }

    [Fact]
    public void EighthStrokeEndsTheHoleAtEight()
    {
        Play(0);
        for (int stroke = 1; stroke <= 8; stroke++)
        {
            game.hitBall(50);
            Scene.Wait(stroke == 1 ? 5 : 3);
        }

        Assert.Equal("8", game.scoreTexts[0].text);
        Assert.True(game.maxText.color.a > 0 && game.scorecard.activeSelf);
        Scene.Wait(4);
        Assert.Equal("2", game.holeIntText.text);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void RoundEndsWithScoresSentOnlyWhenSignedInThenPlaysAgain(bool signIn)
    {
        Social.localUser.willSignIn = signIn;
        Play(3);
        for (int hole = 1; hole <= 18; hole++)
        {
            game.hitBall(250);
            Scene.Wait(13);
        }

        Assert.Equal(signIn, Menu.menu.signedIn);
        Assert.Equal(1, PlayerPrefs.GetInt("rounds"));
        Assert.True(game.playAgainPanel.activeSelf);
        // One ad before hole 10 and one at the end.
        Assert.Equal(2, Regex.Matches(output.ToString(), "ad shown").Count);
        string[] ids = { "LEADERBOARD_ACES_ID", "LEADERBOARD_COURSE_4_ID", "LEADERBOARD_COMPLETE_ROUNDS_ID", "ACHIEVEMENT_COMPLETE_5_ROUNDS_ID", "ACHIEVEMENT_COMPLETE_20_ROUNDS_ID", "ACHIEVEMENT_FIRST_ROUND_ID" };
        // Signed out, nothing is sent: GetValueOrDefault gives 0 for each id, matching the six
        // zeros of new double[6].
        Assert.Equal(signIn ? new[] { 18.0, 18, 1, 1, 1, 100 } : new double[6], ids.Select(id => Social.sent.GetValueOrDefault(id)));
        game.PlayAgain();
        Scene.Wait(0.1f);
        // After PlayAgain the card is clear again: the hole-18 score is empty and the total is
        // back to 0.
        Assert.Equal(("1", "0", ""), (game.holeIntText.text, game.scoreTotalText.text, game.scoreTexts[17].text));
        Assert.False(game.playAgainPanel.activeSelf || game.scorecard.activeSelf);
    }

    [Fact]
    public void ScorecardToggles()
    {
        Play(0);
        game.ShowScorecard();
        Assert.True(game.scorecard.activeSelf);
        game.ShowScorecard();
        Assert.False(game.scorecard.activeSelf);
    }

    [Fact]
    public void CamerasCycleAndTheOrbitCameraCirclesTheHole()
    {
        Play(0);
        game.ChangeCamera();
        Assert.True(game.cameras[1].gameObject.activeSelf && !game.cameras[0].gameObject.activeSelf);
        game.ChangeCamera();
        Vector3 start = game.cameras[2].transform.position;
        Scene.Wait(1);
        Vector3 offset = game.cameras[2].transform.position - game.holeTargets[0].transform.position;

        Assert.NotEqual(start, game.cameras[2].transform.position);
        // The orbit camera stays 10 units from hole 1's target in the horizontal plane while it
        // moves.
        Assert.Equal(10, new Vector3(offset.x, 0, offset.z).magnitude, 3);
        Assert.False(game.mainPanel.activeSelf);
        game.ChangeCamera();
        Assert.True(game.cameras[0].gameObject.activeSelf && game.mainPanel.activeSelf);
    }

    [Fact]
    public void PracticeWrapsBothWaysAndRestartTakesOffTheStrokes()
    {
        Play(0, true);
        Assert.True(game.practicePanel.activeSelf);
        // From hole 1, Previous wraps round to 18, and Next from 18 wraps back to 1.
        game.Previous();
        Scene.Wait(0.2f);
        Assert.Equal("18", game.holeIntText.text);
        game.Next();
        Scene.Wait(0.2f);
        Assert.Equal("1", game.holeIntText.text);
        game.hitBall(150);
        // Restart takes back the stroke just played, so the hole's strokes and the total both read
        // 0.
        game.Restart();
        Scene.Wait(0.2f);

        Assert.Equal(("1", "0", "0"), (game.holeIntText.text, game.strokeIntText.text, game.scoreTotalText.text));
        Assert.DoesNotContain("ad shown", output.ToString());
        Assert.False(game.playAgainPanel.activeSelf);
    }

    [Theory]
    [InlineData(ShowResult.Finished, "0")]
    [InlineData(ShowResult.Skipped, "1")]
    public void RewardedVideoReplaysTheHoleOnlyWhenWatched(ShowResult result, string strokes)
    {
        Advertisement.result = result;
        Play(0);
        game.hitBall(150);
        game.ShowRewardedVideo();
        Scene.Wait(0.2f);

        Assert.Equal(strokes, game.strokeIntText.text);
    }

    [Fact]
    public void NoAdWhileTheRemoveAdsFlagIsSet()
    {
        Play(0);
        game.ShowAd();
        // The flag is set between the two calls, so only the first call shows an ad.
        PlayerPrefs.SetInt("removeAds", 1);
        game.ShowAd();

        Assert.Single(Regex.Matches(output.ToString(), "ad shown"));
    }

    [Fact]
    public void HomeAsksThenNoStaysAndYesGoesBackToTheMenu()
    {
        Play(0);
        game.Home();
        Assert.True(game.homePanel.activeSelf);
        game.No();
        Assert.False(game.homePanel.activeSelf);
        game.Home();
        game.Yes();

        // Yes reloads the scene, so Scene.game is a new, inactive SinglePlayer and the menu camera
        // is on.
        Assert.True(Scene.game != game && !Scene.game.gameObject.activeSelf && Scene.game.menuCam.gameObject.activeSelf);
    }

    [Fact]
    public void MoreGamesAndRateOpenTheStorePages()
    {
        Play(0);
        game.MoreGames();
        game.Rate();

        Assert.EndsWith("open: market://search?q=pub:ExamplePublisher\nopen: market://details?id=com.example.minigolfwinter\n", output.ToString());
    }
}
