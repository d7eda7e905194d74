/*
 * Runs a single-player minigolf round: it aims and hits a physics ball, watches its speed until it
 * settles, counts strokes and penalties, and moves hole by hole across the course. Update turns
 * the ball while an aim button is held and, once a shot is under way, calls CheckSpeed each frame.
 * CheckSpeed raises drag as the ball slows and ends the shot, which may hit the eight-stroke cap.
 * The coroutines BallHit, WaitOB, InHole and MaxStrokes all end in NextHole, which shares
 * currentHole and holeScore with them. At the end of a round it saves counters in PlayerPrefs,
 * reports them through the Social/Play Games APIs and may show Unity Ads.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Linq;
using GooglePlayGames;



public class SinglePlayer : MonoBehaviour
{
    /// <summary>
    /// Index into holeStarts and holeTargets. It starts at -1 because NextHole always increments it
    /// before use, so the first NextHole lands on hole 0.
    /// </summary>
    public int currentHole = -1;
    public float powerMultiplier = 0.01f;
    public int[] parInts1;
    /// <summary>
    /// Par per hole for each course, picked by the saved "course" index in SetParTexts; each array
    /// holds 18 entries.
    /// </summary>
    private int[] coursePar1 = { 2, 2, 2, 3, 3, 2, 2, 2, 3, 3, 2, 4, 2, 4, 3, 3, 2, 2 };
    private int[] coursePar2 = { 2, 2, 3, 2, 3, 2, 3, 3, 3, 3, 3, 3, 3, 2, 3, 3, 3, 3 };
    private int[] coursePar3 = { 2, 3, 3, 2, 3, 3, 2, 3, 3, 3, 2, 2, 3, 2, 2, 2, 3, 3 };
    private int[] coursePar4 = { 2, 3, 3, 2, 3, 3, 3, 3, 2, 2, 3, 3, 3, 3, 3, 3, 3, 3 };
    private bool isBallMoving = false;
    public bool isOB = false;
    /// <summary>
    /// Set once the ball first drops to 0.15 or below; timeSlowing then holds the time of that
    /// moment, and CheckSpeed only resets the flag when speed climbs back above 1.
    /// </summary>
    private bool isTimeSet = false;
    public bool isInHole = false;
    public bool practiceMode = false;
    private bool gameFinished = false;
    /// <summary>
    /// Aim direction from setRotateInt: zero stops turning, and the sign picks the direction.
    /// </summary>
    private int rotateInt = 0;
    private int totalScore;
    private int holeScore;

   
    private int aces;
    private int rounds;
    

   
    private float timeSlowing;
    private float velocityMag;
    /// <summary>
    /// Grows while an aim button is held so turning speeds up, and drops to zero on release.
    /// </summary>
    private float aimSpeedMultiplier;
    private Vector3 ballRotation;
    /// <summary>
    /// Where the current shot started; WaitOB puts the ball back here.
    /// </summary>
    private Vector3 lastPosition;
    public GameObject ball;
    public GameObject ballPos;
    public GameObject[] holeStarts;
    public GameObject[] holeTargets;
    public GameObject[] aimBalls;
    public GameObject scorecard;
    public GameObject practicePanel;
    public GameObject mainPanel;
    public GameObject homePanel;
    public GameObject playAgainPanel;
    public Text[] parTexts;
    private int parTotal;
    public Text parTotalText;
    public Text[] scoreTexts;
    public Text scoreTotalText;
    public Text obText;
    public Text aceText;
    public Text maxText;
    public Text holeIntText;
    public Text strokeIntText;
    public Text fpsText;
    public Camera[] cameras;
    public Camera menuCam;
    public AudioSource audioSource;
    public AudioClip inHoleSound;
    public AudioClip hitSound;
    public AudioClip splashSound;
    /// <summary>
    /// Identifiers passed to the Social and Play Games achievement and leaderboard calls below.
    /// </summary>
    private string achievementHoleInOne = "ACHIEVEMENT_HOLE_IN_ONE_ID";
    private string achievementFirstRound = "ACHIEVEMENT_FIRST_ROUND_ID";
    private string achievement5Aces = "ACHIEVEMENT_5_ACES_ID";
    private string achievement10Aces = "ACHIEVEMENT_10_ACES_ID";
    private string achievement50Aces = "ACHIEVEMENT_50_ACES_ID";
    private string achievementComplete20Rounds = "ACHIEVEMENT_COMPLETE_20_ROUNDS_ID";
    private string achievementComplete5Rounds = "ACHIEVEMENT_COMPLETE_5_ROUNDS_ID";
    private string leaderboardHighScoresCourse1 = "LEADERBOARD_COURSE_1_ID";
    private string leaderboardHighScoresCourse2 = "LEADERBOARD_COURSE_2_ID";
    private string leaderboardHighScoresCourse3 = "LEADERBOARD_COURSE_3_ID";
    private string leaderboardHighScoresCourse4 = "LEADERBOARD_COURSE_4_ID";
    private string leaderboardHighScoresCourse5 = "LEADERBOARD_COURSE_5_ID";
    private string leaderboardHighScoresCourse6 = "LEADERBOARD_COURSE_6_ID";
    private string leaderboardAces = "LEADERBOARD_ACES_ID";
    private string leaderboardCompleteRounds = "LEADERBOARD_COMPLETE_ROUNDS_ID";

    // Use this for initialization
    void Start()
    {
        currentHole = -1;
        // Both arrays are rebuilt from scene tags and sorted by name as strings, so hole order
        // follows name order. Start and target at the same index must belong to the same hole.
        holeStarts = GameObject.FindGameObjectsWithTag("HoleStart").OrderBy(go => go.name).ToArray();
        holeTargets = GameObject.FindGameObjectsWithTag("HoleTarget").OrderBy(go => go.name).ToArray();
        // Shows 0 until the first NextHole, 0.02 s later, moves currentHole to 0 and rewrites it.
        holeIntText.text = (currentHole + 1).ToString();

        StartCoroutine(NextHole(0.02f));
        DOTween.Init();
        audioSource = GetComponent<AudioSource>();
        SetParTexts();
        
        cameras[0].gameObject.SetActive(true);
        cameras[1].gameObject.SetActive(false);
        cameras[2].gameObject.SetActive(false);

        aces = PlayerPrefs.GetInt("aces", 0);
        rounds = PlayerPrefs.GetInt("rounds", 0);
        
        ShowGUI(true);
    }



    // Update is called once per frame
    void Update()
    {
        if (cameras[2].gameObject.activeSelf)
        {
            // Orbits the overview camera around the current hole's target at 25 degrees per
            // second, then turns it back to face that point.
            cameras[2].transform.RotateAround(holeTargets[currentHole].GetComponent<Renderer>().bounds.center, Vector3.up, 25 * Time.deltaTime);
            cameras[2].transform.LookAt(holeTargets[currentHole].GetComponent<Renderer>().bounds.center);
        }
        // ballPos follows only the ball's position, so its rotation keeps the aim direction while
        // the ball itself tumbles.
        ballPos.transform.position = ball.transform.position;
        if (rotateInt != 0)
        {
            // The ramp grows per frame, not per second. It stops after 88 steps at about 3.52,
            // which gives roughly 3.52 × 30 ≈ 106 degrees per second of turning.
            if(aimSpeedMultiplier <= 3.5f)
            {
                aimSpeedMultiplier += 0.04f;
            }
            ball.transform.Rotate(0, rotateInt * aimSpeedMultiplier * Time.deltaTime * 30, 0);
            ballPos.transform.Rotate(0, rotateInt * aimSpeedMultiplier * Time.deltaTime * 30, 0);
        }
        else
        {
            aimSpeedMultiplier = 0;
        }
        if (isBallMoving)
        {
            CheckSpeed();
            
        }
        
    }

    public void setRotateInt(int rotate)
    {
        rotateInt = rotate;
    }

    /// <summary>
    /// Applies power × powerMultiplier as a force along the ball's facing. With the default 0.01, a
    /// power of 500 pushes with 5 units.
    /// </summary>
    public void hitBall(float power)
    {
        audioSource.PlayOneShot(hitSound, 1f);

        ballRotation = ball.transform.eulerAngles;
        lastPosition = ball.transform.position;
        ball.GetComponent<Rigidbody>().freezeRotation = false;
        ball.GetComponent<Rigidbody>().drag = 0.05f;
        ball.GetComponent<Rigidbody>().angularDrag = 0.25f;
        ball.GetComponent<Rigidbody>().AddForce(ball.transform.forward * power * powerMultiplier);
        // isBallMoving is only set after a 1 s delay, which gives the ball time to pick up speed
        // before CheckSpeed starts judging whether it has stopped.
        StartCoroutine(BallHit(1f));

    }

    /// <summary>
    /// Works in speed bands, and none of them runs while isOB is set. Above 1 it uses light drag.
    /// Between 0.15 and 1, drag is 1 − speed, so a speed of 0.4 gives drag 0.6. The first frame at
    /// or below 0.15 starts a timer. After two more seconds that slow, drag jumps and the ball is
    /// stopped once its speed is 0.1 or less.
    /// </summary>
    public void CheckSpeed()
    {
        velocityMag = ball.GetComponent<Rigidbody>().velocity.magnitude;
        if (velocityMag > 1f && !isOB)
        {
            isTimeSet = false;
            ball.GetComponent<Rigidbody>().drag = 0.05f;
            ball.GetComponent<Rigidbody>().angularDrag = 0.25f;
            ball.GetComponent<Rigidbody>().freezeRotation = false;
        }
        else if (velocityMag > 0.15f && velocityMag <= 1f && !isOB)
        {
            ball.GetComponent<Rigidbody>().drag = 1 - velocityMag;
            ball.GetComponent<Rigidbody>().angularDrag = 1f;
            ball.GetComponent<Rigidbody>().freezeRotation = false;
        }
        else if (velocityMag <= 0.15f && !isTimeSet && !isOB)
        {
            timeSlowing = Time.time;
            isTimeSet = true;

        }
        else if(velocityMag <= 0.15f && isTimeSet && !isOB && Time.time - timeSlowing > 2)
        {
            ball.GetComponent<Rigidbody>().drag = 1.5f;
            ball.GetComponent<Rigidbody>().angularDrag = 2f;
            if (velocityMag <= 0.1f)
            {
                ball.GetComponent<Rigidbody>().freezeRotation = true;
                ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
                // Restores the aim direction kept on ballPos, so the next shot starts facing where
                // the player last aimed rather than where the ball rolled.
                ball.transform.eulerAngles = ballPos.transform.eulerAngles;
                if(!isInHole)
                {
                    ShowGUI(true);
                }
                isBallMoving = false;
            }
            // Runs every frame in this branch, including frames where the ball is still above 0.1
            // and not yet stopped.
            checkStrokes();
        }
    }

    /// <summary>
    /// Caps a hole at 8 strokes. An out-of-bounds reset or a holed ball is not capped here. The
    /// scorecard is shown, and MaxStrokes then moves to the next hole.
    /// </summary>
    public void checkStrokes()
    {
        if (holeScore >= 8 && !isInHole && !isOB)
        {
            holeScore = 8;
            if (currentHole <= holeStarts.Length-1)
            {
                scoreTexts[currentHole].text = holeScore.ToString();
            }
            StartCoroutine(MaxStrokes(2f));
            ShowGUI(false);
            scorecard.SetActive(true);
            isBallMoving = false;
        }
    }

    public void ShowScorecard()
    {
        scorecard.SetActive(!scorecard.activeSelf);
    }

    /// <summary>
    /// The practice panel is only shown in practice mode; otherwise it is always hidden, whatever
    /// the state is.
    /// </summary>
    public void ShowGUI(bool state)
    {
        mainPanel.SetActive(state);
        for (int i = 0; i < aimBalls.Length; i++)
        {
            aimBalls[i].SetActive(state);
        }
        if (practiceMode)
        {
            practicePanel.SetActive(state);
        }
        else
        {
            practicePanel.SetActive(false);
        }

    }

    /// <summary>
    /// Cycles the three cameras 0 → 1 → 2 → 0. The orbiting camera 2 hides the controls, and
    /// returning to camera 0 shows them again. If no camera is active, nothing changes.
    /// </summary>
    public void ChangeCamera()
    {
        if (cameras[0].gameObject.activeSelf)
        {
            cameras[0].gameObject.SetActive(false);
            cameras[1].gameObject.SetActive(true);
            cameras[2].gameObject.SetActive(false);
        }
        else if (cameras[1].gameObject.activeSelf)
        {
            cameras[0].gameObject.SetActive(false);
            cameras[1].gameObject.SetActive(false);
            cameras[2].gameObject.SetActive(true);
            ShowGUI(false);
        }
        else if (cameras[2].gameObject.activeSelf)
        {
            cameras[0].gameObject.SetActive(true);
            cameras[1].gameObject.SetActive(false);
            cameras[2].gameObject.SetActive(false);
            ShowGUI(true);
        }
    }

    /// <summary>
    /// Setting isOB at once freezes CheckSpeed's logic while the message fades. After the delay the
    /// ball goes back to lastPosition and a one-stroke penalty is added to both the hole and total
    /// scores. The cap is checked afterwards.
    /// </summary>
    public IEnumerator WaitOB(float seconds)
    {
        isOB = true;
        obText.DOFade(1, 0.1f);
        obText.transform.localScale = new Vector3(0.9f, 0.9f, 1);
        obText.transform.DOScale(1.1f, 2f);
        obText.DOFade(0, 3f);

        yield return new WaitForSeconds(seconds);
        ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
        ball.GetComponent<Rigidbody>().freezeRotation = true;

        ball.transform.position = lastPosition;

        holeScore++;
        totalScore++;
        scoreTexts[currentHole].text = holeScore.ToString();
        strokeIntText.text = holeScore.ToString();
        scoreTotalText.text = totalScore.ToString();
        isOB = false;
        checkStrokes();
    }
    public IEnumerator BallHit(float seconds)
    {
        holeScore++;
        scoreTexts[currentHole].text = holeScore.ToString();
        strokeIntText.text = holeScore.ToString();
        totalScore++;
        scoreTotalText.text = totalScore.ToString();
        ShowGUI(false);
        yield return new WaitForSeconds(seconds);
        isBallMoving = true;

    }
    /// <summary>
    /// A hole finished in exactly one stroke counts as an ace; the count is saved and reported only
    /// when the local user is authenticated. Each report is retried once on failure. isInHole stops
    /// CheckSpeed from showing the controls again. NextHole adds its own 1 s, so the next hole
    /// appears seconds + 1 later.
    /// </summary>
    public IEnumerator InHole(float seconds)
    {
        if (holeScore == 1)
        {
            aces++;
            PlayerPrefs.SetInt("aces", aces);

            aceText.DOFade(1, 0.1f);
            aceText.transform.localScale = new Vector3(0.9f, 0.9f, 1);
            aceText.transform.DOScale(1.1f, 2f);
            aceText.DOFade(0, 3f);
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress(achievementHoleInOne, 100.0f, (bool success) => {
                    if (!success)
                    {
                        Social.ReportProgress(achievementHoleInOne, 100.0f, (bool success1) => {});
                        
                    }
                });
                IncreaseAchievement(achievement5Aces);
                IncreaseAchievement(achievement10Aces);
                IncreaseAchievement(achievement50Aces);
            }
        }
        audioSource.PlayOneShot(inHoleSound, 1f);
        scorecard.SetActive(true);
        isInHole = true;
        ShowGUI(false);
        yield return new WaitForSeconds(seconds);
        StartCoroutine(NextHole(1f));
    }

    public IEnumerator MaxStrokes(float seconds)
    {

        maxText.DOFade(1, 0.1f);
        maxText.transform.localScale = new Vector3(0.9f, 0.9f, 1);
        maxText.transform.DOScale(1, 2f);
        maxText.DOFade(0, 3f);
        yield return new WaitForSeconds(seconds);
        scorecard.SetActive(false);
        StartCoroutine(NextHole(2f));
    }



    /// <summary>
    /// Advances currentHole after the wait. Outside practice, reaching the tenth hole (index 9)
    /// tries an ad, and passing the last hole ends the round. In practice mode the course wraps
    /// back to hole 0.
    /// </summary>
    public IEnumerator NextHole(float seconds)
    {

        yield return new WaitForSeconds(seconds);

        if (currentHole < holeStarts.Length-1)
        {
            currentHole++;
            if (currentHole == 9 && !practiceMode)
            {
                ShowAd();
            }
        }
        else
        {
            if (!practiceMode)
            {
                GameFinished();
                ShowAd();
                gameFinished = true;
            }
            else
            {
                currentHole = 0;
            }
        
        }

        

        if (!gameFinished)
        {
           
            scorecard.SetActive(false);
            holeIntText.text = (currentHole + 1).ToString();
            holeScore = 0;
            strokeIntText.text = holeScore.ToString();
            ShowGUI(true);

            
            // Parks the overview camera 10 up and 10 along z from the new target, where Update's
            // orbit continues.
            cameras[2].transform.position = holeTargets[currentHole].GetComponent<Renderer>().bounds.center + new Vector3(0, 10, 10);
            ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
            ball.GetComponent<Rigidbody>().freezeRotation = true;
            ballPos.transform.position = ball.transform.position;
            ball.transform.position = holeStarts[currentHole].transform.position;
            ball.transform.localRotation = holeStarts[currentHole].transform.rotation;
            ballPos.transform.localRotation = ball.transform.localRotation;
            isInHole = false;

        }

    }

    /// <summary>
    /// Counts and saves the round. Scores are only submitted when the Menu.menu.signedIn flag is
    /// set.
    /// </summary>
    public void GameFinished()
    {
        rounds++;
        PlayerPrefs.SetInt("rounds", rounds);
        playAgainPanel.SetActive(true);
        if(Menu.menu.signedIn)
        {
            SubmitScores();

        }
    }

    public void PlayAgain()
    {
        playAgainPanel.SetActive(false);
        gameFinished = false;
        currentHole = -1;

        // ShowScorecard toggles rather than sets, so this relies on the scorecard being visible at
        // the end of the round.
        ShowScorecard();
        ClearScorecard();
        // currentHole is -1 here, so NextHole lands on hole 0.
        StartCoroutine(NextHole(0.02f));
    }

    void ClearScorecard()
    {
        for (int i=0; i < scoreTexts.Length;i++)
        {
            scoreTexts[i].text = string.Empty;
        }
        totalScore = 0;
        scoreTotalText.text = "0";
    }



    public void SubmitScores()
    {
        submitLeaderboard(aces, leaderboardAces);
        submitLeaderboard(rounds, leaderboardCompleteRounds);

        // Course indices 0–3 choose the course leaderboard; any other value submits no course
        // score.
        if (PlayerPrefs.GetInt("course") == 0)
        {
            submitLeaderboard(totalScore, leaderboardHighScoresCourse1);
        }
        else if (PlayerPrefs.GetInt("course") == 1)
        {
            submitLeaderboard(totalScore, leaderboardHighScoresCourse2);
        }
        else if (PlayerPrefs.GetInt("course") == 2)
        {
            submitLeaderboard(totalScore, leaderboardHighScoresCourse3);
        }
        else if (PlayerPrefs.GetInt("course") == 3)
        {
            submitLeaderboard(totalScore, leaderboardHighScoresCourse4);
        }
        IncreaseAchievement(achievementComplete20Rounds);
        IncreaseAchievement(achievementComplete5Rounds);

        // Unlike the ace path, this call is not gated on Social.localUser.authenticated;
        // GameFinished's signedIn check is the only gate.
        Social.ReportProgress(achievementFirstRound, 100.0f, (bool success) => {
            if(!success)
            {
                Social.ReportProgress(achievementFirstRound, 100.0f, (bool success1) => {});

            }
        });
       
    }

    /// <summary>
    /// Increments the Play Games achievement by one step and retries once if the first call reports
    /// failure.
    /// </summary>
    public void IncreaseAchievement(string achievement)
    {
        PlayGamesPlatform.Instance.IncrementAchievement(achievement, 1, (bool success) =>
        {
            if (!success)
            {
                PlayGamesPlatform.Instance.IncrementAchievement(achievement, 1, (bool success1) => {});
            }
        });
    }

    /// <summary>
    /// Reports the value to the leaderboard, retrying once on failure; the retry's own result is
    /// ignored.
    /// </summary>
    public void submitLeaderboard(int value, string leaderboard)
    {
        Social.ReportScore(value, leaderboard, (bool success) =>
        {
            if (!success)
            {
                Social.ReportScore(value, leaderboard, (bool success1) => { });
            }
        });
    }

    #region Monetization
    /// <summary>
    /// Shows the default ad only when the saved "removeAds" flag is 0 and an ad is ready; otherwise
    /// it does nothing.
    /// </summary>
    public void ShowAd()
    {
        if (PlayerPrefs.GetInt("removeAds", 0) == 0)
        {
            if (UnityEngine.Advertisements.Advertisement.IsReady())
            {
                UnityEngine.Advertisements.Advertisement.Show();
            }
        }

    }

    public void ShowRewardedVideo()
    {
        var options = new UnityEngine.Advertisements.ShowOptions { resultCallback = HandleShowResult };
        UnityEngine.Advertisements.Advertisement.Show("rewardedVideo", options);
    }
    /// <summary>
    /// Only a finished video grants the reward, which is a replay of the current hole through
    /// Restart; skipped and failed results are just logged.
    /// </summary>
    void HandleShowResult(UnityEngine.Advertisements.ShowResult result)
    {
        if (result == UnityEngine.Advertisements.ShowResult.Finished)
        {
            Debug.Log("Video completed - Offer a reward to the player");
            Restart();

        }
        else if (result == UnityEngine.Advertisements.ShowResult.Skipped)
        {
            Debug.LogWarning("Video was skipped - Do NOT reward the player");

        }
        else if (result == UnityEngine.Advertisements.ShowResult.Failed)
        {
            Debug.LogError("Video failed to show");
        }
    }

    #endregion

    #region manageGame

    public void Next()
    {
        StartCoroutine(NextHole(0.1f));
    }

    /// <summary>
    /// Subtracts two because NextHole adds one back. With 18 holes, hole 5 goes to 3 and then lands
    /// on 4, and hole 0 goes to 16 and then lands on 17, the last hole. While currentHole is -1
    /// nothing happens.
    /// </summary>
    public void Previous()
    {
        if (currentHole > 0)
        {
            currentHole = currentHole - 2;
            StartCoroutine(NextHole(0.1f));
        }
        else if (currentHole == 0)
        {
            currentHole = holeStarts.Length - 2;
            StartCoroutine(NextHole(0.1f));
        }
    }

    /// <summary>
    /// Takes this hole's strokes back out of the total, then steps currentHole back one so NextHole
    /// replays the same hole. The hole's scorecard cell keeps its old text until the next stroke
    /// rewrites it.
    /// </summary>
    public void Restart()
    {
        totalScore -= holeScore;
        holeScore = 0;
        scoreTotalText.text = totalScore.ToString();
        currentHole--;
        StartCoroutine(NextHole(0.1f));
    }

    public void  Home()
    {
        homePanel.SetActive(true);
    }

    /// <summary>
    /// Loads scene index 0, brings up the menu camera and switches this object off.
    /// </summary>
    public void Yes()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
        menuCam.gameObject.SetActive(true);



        homePanel.SetActive(false);
        gameObject.SetActive(false);
    }
    public void No()
    {
        homePanel.SetActive(false);
    }
    #endregion


    #region setLevel
    /// <summary>
    /// Fills each par cell from the chosen course and sums them. For course 0 with 18 cells the
    /// total is 46. A course index outside 0–3 leaves the cells as they were and shows 0. The loop
    /// reads the par array at each cell's index, and each array has 18 entries.
    /// </summary>
    public void SetParTexts()
    {
        parTotal = 0;
        for (int i=0; i < parTexts.Length; i++)
        {
            if (PlayerPrefs.GetInt("course",0) == 0)
            {
                parTexts[i].text = coursePar1[i].ToString();
                parTotal += coursePar1[i];
                
            }
            else if (PlayerPrefs.GetInt("course", 0) == 1)
            {
                parTexts[i].text = coursePar2[i].ToString();
                parTotal += coursePar2[i];
            }
            else if (PlayerPrefs.GetInt("course", 0) == 2)
            {
                parTexts[i].text = coursePar3[i].ToString();
                parTotal += coursePar3[i];
            }
            else if (PlayerPrefs.GetInt("course", 0) == 3)
            {
                parTexts[i].text = coursePar4[i].ToString();
                parTotal += coursePar4[i];
            }
            

        }
        parTotalText.text = parTotal.ToString();
    }
    #endregion

    #region otherStuff

    /// <summary>
    /// Opens a store page through Application.OpenURL; Rate below does the same for the rating
    /// page.
    /// </summary>
    public void MoreGames()
    {
        Application.OpenURL("market://search?q=pub:ExamplePublisher");
    }

    public void Rate()
    {
        Application.OpenURL("market://details?id=com.example.minigolfwinter");
    }

    #endregion

}
