using UnityEngine;



public class Menu : MonoBehaviour
{
    public static Menu menu;
    public bool signedIn = false;

    void Awake()
    {
        menu = this;
    }

    void Start()
    {
        // Scores and achievements are sent only once the player is signed in.
        Social.localUser.Authenticate((bool success) =>
        {
            signedIn = success;
        });
    }

    /// <summary>
    /// The course buttons store the chosen course, which SinglePlayer reads for its par texts and
    /// its leaderboard.
    /// </summary>
    public void SetCourse(int course)
    {
        PlayerPrefs.SetInt("course", course);
    }
}
