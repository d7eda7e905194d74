// The host's part: stands in for the scene and its buttons. It builds in code the objects that the
// scripts are wired to, registers that builder as scene 0, then reads commands, one a line, and
// prints what the screen shows after each.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Load must run before the loop, because Build, which it runs, is what sets Scene.game; the menu
// is up and the game object is still inactive when the first command is read.
Scene.Load();
for (string line; (line = Console.ReadLine()) != null;)
{
    // Runs of spaces collapse, so "hitBall   250" splits into two words and a blank line gives
    // none.
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // GetMethod looks up a public method of SinglePlayer whose name matches the first word
    // exactly, case included, and gives null when there is none.
    MethodInfo button = words.Length == 0 ? null : typeof(SinglePlayer).GetMethod(words[0]);
    if (words.Length == 2 && (words[0] == "play" || words[0] == "practice"))
    {
        // "practice 2" stores course 2 and turns practice mode on; int.Parse throws on a course
        // that is not a whole number.
        Scene.Play(int.Parse(words[1]), words[0] == "practice");
    }
    else if (words.Length == 2 && words[0] == "wait")
    {
        // "wait 3" runs 3 × 50 = 150 frames.
        Scene.Wait(float.Parse(words[1]));
    }
    else if (button != null && button.ReturnType == typeof(void) && button.GetParameters().Length == words.Length - 1 && Scene.game.gameObject.activeSelf)
    {
        // Each parameter is filled from the second word, converted to that parameter's type, so
        // "setRotateInt 1" passes the int 1.
        button.Invoke(Scene.game, button.GetParameters().Select(p => Convert.ChangeType(words[1], p.ParameterType)).ToArray());
    }
    else
    {
        Console.WriteLine("no such command here: " + line);
        // An unknown command skips the tap wait and prints no screen.
        continue;
    }
    // A tap takes a fifth of a second.
    Scene.Wait(0.2f);
    Console.WriteLine(Scene.Screen());
}

public static class Scene
{
    /// <summary>
    /// Build replaces this on every scene load, so a reference kept from before a load points at
    /// the old object.
    /// </summary>
    public static SinglePlayer game;

    public static void Load()
    {
        // There is a single builder, at index 0; LoadScene(0) clears every host object and
        // coroutine and then runs Build.
        Host.scenes = new List<Action> { Build };
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
    }

    static void Build()
    {
        // The menu's object is active, so its Awake runs here and sets Menu.menu; its Start, which
        // signs in, runs on the first frame.
        new GameObject("Menu").AddComponent<Menu>();
        GameObject gameObject = new GameObject("Game");
        // The object is made inactive before SinglePlayer is added, so the host calls neither its
        // Awake now nor its Start or Update until Play turns it on.
        gameObject.SetActive(false);
        game = gameObject.AddComponent<SinglePlayer>();
        game.audioSource = gameObject.AddComponent<AudioSource>();
        game.hitSound = new AudioClip { name = "hit" };
        game.inHoleSound = new AudioClip { name = "in hole" };
        game.splashSound = new AudioClip { name = "splash" };
        game.menuCam = new GameObject("MenuCamera").AddComponent<Camera>();
        // This order fixes the camera indices that Screen reports: 0 is Camera, 1 TopCamera and 2
        // OrbitCamera.
        game.cameras = new[] { "Camera", "TopCamera", "OrbitCamera" }.Select(name => new GameObject(name).AddComponent<Camera>()).ToArray();
        game.ball = new GameObject("Ball");
        game.ball.AddComponent<Rigidbody>();
        // The Rigidbody lets Host.Step move the ball and send OnTriggerEnter to this Ball.
        game.ball.AddComponent<Ball>().singlePlayer = game;
        game.ballPos = new GameObject("BallPos");
        game.aimBalls = new[] { new GameObject("AimBall1"), new GameObject("AimBall2") };
        game.mainPanel = new GameObject("controls");
        game.practicePanel = new GameObject("practice");
        game.scorecard = new GameObject("scorecard");
        game.homePanel = new GameObject("home");
        game.playAgainPanel = new GameObject("play again");
        game.scorecard.SetActive(false);
        game.homePanel.SetActive(false);
        game.playAgainPanel.SetActive(false);
        // Index 0 holds hole 1 and index 17 holds hole 18.
        game.parTexts = Enumerable.Range(1, 18).Select(i => NewText("Par" + i)).ToArray();
        game.scoreTexts = Enumerable.Range(1, 18).Select(i => NewText("Score" + i)).ToArray();
        game.parTotalText = NewText("ParTotal");
        game.scoreTotalText = NewText("ScoreTotal", "0");
        game.holeIntText = NewText("HoleInt");
        game.strokeIntText = NewText("StrokeInt");
        // The banners start transparent.
        game.obText = NewText("ObText", "OUT OF BOUNDS");
        game.aceText = NewText("AceText", "HOLE IN ONE");
        game.maxText = NewText("MaxText", "MAX STROKES");
        // Made last to first, so that only their names give the play order. Hole n starts at
        // x = 50(n - 1) and faces its cup, 20 ahead; water lies to the right of the fairway.
        for (int i = 18; i >= 1; i--)
        {
            GameObject start = new GameObject("Hole" + i.ToString("00") + "Start") { tag = "HoleStart" };
            GameObject target = new GameObject("Hole" + i.ToString("00") + "Target") { tag = "HoleTarget" };
            start.transform.position = new Vector3(50 * (i - 1), 0, 0);
            target.transform.position = start.transform.position + new Vector3(0, 0, 20);
            target.AddComponent<Renderer>();
            // The cup trigger keeps the default 1×1×1 box centred on the target.
            target.AddComponent<Collider>().isTrigger = true;
            GameObject water = new GameObject("Hole" + i.ToString("00") + "Water") { tag = "OB" };
            water.transform.position = start.transform.position + new Vector3(6, 0, 10);
            Collider waterCollider = water.AddComponent<Collider>();
            waterCollider.isTrigger = true;
            // For hole 1 the water box spans x from 4 to 8 and z from 0 to 20, so a shot turned to
            // the right can land in it before it reaches the cup at (0, 20).
            waterCollider.size = new Vector3(4, 1, 20);
        }
    }

    static Text NewText(string name, string text = "")
    {
        Text label = new GameObject(name).AddComponent<Text>();
        label.text = text;
        return label;
    }

    // What a course button does: the menu stores the course, the menu camera goes off, the game on.
    public static void Play(int course, bool practice)
    {
        // The course goes into PlayerPrefs, whose file outlives the run.
        Menu.menu.SetCourse(course);
        game.practiceMode = practice;
        game.menuCam.gameObject.SetActive(false);
        game.gameObject.SetActive(true);
    }

    // Runs frames at 50 a second.
    public static void Wait(float seconds)
    {
        // Math.Round sets the frame count, so 0.1 s gives 5 frames and 0.2 s gives 10.
        for (int frame = 0; frame < Math.Round(seconds * 50); frame++)
        {
            Host.Step(0.02f);
        }
    }

    public static string Screen()
    {
        if (!game.gameObject.activeSelf)
        {
            return "menu";
        }
        Transform ball = game.ball.transform;
        string screen = "hole " + game.holeIntText.text + ", strokes " + game.strokeIntText.text + ", total " + game.scoreTotalText.text
            + ", camera " + Array.FindIndex(game.cameras, camera => camera.gameObject.activeSelf)
            + ", shown: " + string.Join(", ", new[] { game.mainPanel, game.practicePanel, game.scorecard, game.homePanel, game.playAgainPanel }.Where(panel => panel.activeSelf).Select(panel => panel.name))
            + $", ball at ({ball.position.x:0.0}, {ball.position.z:0.0}) heading {ball.eulerAngles.y:0}";
        // A banner is listed only while its alpha is above zero, that is, while it is faded in.
        foreach (Text banner in new[] { game.obText, game.aceText, game.maxText }.Where(banner => banner.color.a > 0))
        {
            screen += "\n  " + banner.text;
        }
        if (game.scorecard.activeSelf)
        {
            screen += "\n  par   " + string.Join(" ", game.parTexts.Select(t => t.text)) + " | " + game.parTotalText.text;
            // Holes not yet played have empty text and print as "-".
            screen += "\n  score " + string.Join(" ", game.scoreTexts.Select(t => t.text == "" ? "-" : t.text)) + " | " + game.scoreTotalText.text;
        }
        return screen;
    }
}
