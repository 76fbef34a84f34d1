using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;




/// <summary>
/// Signs in to the Social platform at start and reports the best level and flubber total to two
/// leaderboards.
/// </summary>
public class Script_Leaderboard_IOS : MonoBehaviour
{

    /*

    WHEN THE USE FINISHED THE LEVEL
    THE SCORE SHOULD TRANSLATE TO THE LEADERBOARD
    THIS IS THE SCRIPT THAT WILL DO THAT

    */

    [Header("GAME CENTER LEADERBOARD")]

    public string LeaderBoardID;
    /// <summary>
    /// Both IDs must match leaderboards set up in the service or the reports fail.
    /// </summary>
    public string LeaderBoardID_FLUBBERS;
    
    public bool loginSuccessfull;

    GameObject SCORE;

    GameObject LIBRARY;



    void Start()
    {

        
        AuthenticateUser();
    }

    //AUTHENTICATE USER

    public void AuthenticateUser()
    {

        //AUTHENTICATE USER IF NO SESSION -> SIGNIN IN SOCIAL PLATFORMS

        Social.localUser.Authenticate((bool success) =>
        {

            if (success)
            {
                // Set inside the callback, so it stays false until authentication completes;
                // scores posted before then take the re-authenticate path below.
                loginSuccessfull = true;

                Debug.Log("GAME CENTER OK");
            }
            else
            {
                Debug.Log("GAME CENTER NOT OK");
            }

        });
    }

    //GET SCORE

    public void GET_SCORE()
    {
        // Reads from Script_Points at call time, so the posted values are the current ones.
        SCORE = GameObject.Find("SCRIPT_SCORE");

        //CREATING THE SCORE

        int MY_SCORE = SCORE.GetComponent<Script_Points>().LEVEL_GAME_HIGHSCORE;
        int MY_FLUBBERS_SCORE = SCORE.GetComponent<Script_Points>().TOTAL_FLUBBERS;

        PostScoreOnLeaderBoard(MY_SCORE, MY_FLUBBERS_SCORE);

        Debug.Log("GET SCORE");

    }

    //POST THE SCORE

    public void PostScoreOnLeaderBoard(int MYSCORE, int MYFLUBBERS)
    {
        //SEND THE USER'S SCORE TO GAME CENTER WITH REPORT SCORE
        Debug.Log("SENDING SCORE");

        if (loginSuccessfull)
        {
            //SCORE - LEVEL

            Social.ReportScore(MYSCORE, LeaderBoardID, (bool success) =>
            {
                if (success)
                {
                    Debug.Log("SUCESSFUL SCORE UPLOADED");

                }
            });

            //FLUBBERS

            Social.ReportScore(MYFLUBBERS, LeaderBoardID_FLUBBERS, (bool success) =>
            {
                if (success)
                {
                    Debug.Log("SUCESSFUL SCORE UPLOADED");

                }
            });
        }
        else
        {
            // When not signed in, authentication is tried again and both scores are reported only
            // if it succeeds; on failure the scores are dropped.
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    loginSuccessfull = true;

                    Social.ReportScore(MYSCORE, LeaderBoardID, (bool successful) =>
                    {

                    });

                    Social.ReportScore(MYFLUBBERS, LeaderBoardID_FLUBBERS, (bool successful) =>
                    {

                    });
                }
                else
                {
                    Debug.Log("UNSUCESSFUL SCORE UPLOADED");
                }
            });
        }
    }

    //SHOW LEADERBOARD

    public void SHOW_LEADERBOARD()
    {
        // Opens the platform leaderboard view; it relies on the user being authenticated.
        Social.ShowLeaderboardUI();
    }
}
