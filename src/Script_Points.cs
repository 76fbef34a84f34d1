/*
 * Holds the player's level, finished jar sets and flubber totals, and writes them into the scene 1
 * interface. Start counts the flubbers from the character library, which Script_Saving's Awake has
 * already filled. UPDATE_POINTS counts one finished set. UPDATE_LEVEL resets the sets, recounts,
 * tells the generator, refreshes the labels and highscore, then reports the level and saves. The
 * interface methods find their objects by name on each call, so they work only while those objects
 * exist.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level, jar sets finished and flubber totals of the player, and the level bar and balls counter
/// that show them.
/// </summary>
public class Script_Points : MonoBehaviour
{
    GameObject LIBRARY;

    public int LEVEL_GAME;
    public int LEVEL_GAME_HIGHSCORE;
    public int LEVEL_GENERATOR;
    // Jar sets finished in this level; POINTS_LIMIT of them complete it.
    public int POINTS;
    public int POINTS_LIMIT;
    // The tutorial is done.
    public bool FIRST_TIME;

    public int TOTAL_FLUBBERS;
    public int NB_FLUBBERS;
    public int NB_FLUBBERS_DISCOVERED;

    public int POINT_ADS_ICON;
    public int POINT_ADS_CHARACTER;
    // Separation marks of the level bar that the fill has passed.
    public int SEPARATION_NUMBER_FOLLOW;

    public int ACTUAL_BALLS;
    public int TOTAL_BALLS;

    void Start()
    {
        TOTAL_FLUBBERS_CALCUL();
        TOTAL_FLUBBERS_DISCOVERED_CALCUL();
    }

    /// <summary>
    /// Sums each character's SCORE: scores 2, 0, 1, 0 give TOTAL_FLUBBERS 3 with NB_FLUBBERS 4.
    /// </summary>
    public void TOTAL_FLUBBERS_CALCUL()
    {
        LIBRARY = GameObject.Find("SCRIPT_LIBRARY");
        NB_FLUBBERS = LIBRARY.GetComponent<Script_Character_Library>().CHARACTER.Length;
        TOTAL_FLUBBERS = 0;
        for (int i = 0; i < NB_FLUBBERS; i++)
        {
            TOTAL_FLUBBERS += LIBRARY.GetComponent<Script_Character_Library>().CHARACTER[i].SCORE;
        }
    }

    /// <summary>
    /// Counts the characters whose GOT_IT is set.
    /// </summary>
    public void TOTAL_FLUBBERS_DISCOVERED_CALCUL()
    {
        LIBRARY = GameObject.Find("SCRIPT_LIBRARY");
        NB_FLUBBERS_DISCOVERED = 0;
        for (int i = 0; i < LIBRARY.GetComponent<Script_Character_Library>().CHARACTER.Length; i++)
        {
            if (LIBRARY.GetComponent<Script_Character_Library>().CHARACTER[i].GOT_IT)
            {
                NB_FLUBBERS_DISCOVERED++;
            }
        }
    }

    public void START_UI()
    {
        // The level label is child 0 of ACTUAL_LEVEL_GRP. The fill is a float ratio, so POINTS 2
        // of 3 gives 0.667.
        GameObject.Find("ACTUAL_LEVEL_GRP").transform.GetChild(0).GetComponent<Text>().text = "" + LEVEL_GAME;
        GameObject.Find("NEXT_LEVEL_TEXT").GetComponent<Text>().text = "" + (LEVEL_GAME + 1);
        GameObject.Find("Fill").GetComponent<Image>().fillAmount = (float)POINTS / POINTS_LIMIT;
    }

    public void CLEAR_SEPARATION_SLIDER()
    {
        foreach (Transform SEPARATION in GameObject.Find("GRP_SEPARATION").transform)
        {
            Destroy(SEPARATION.gameObject);
        }
    }

    public void UPDATE_SEPARATION_SLIDER()
    {
        // One mark between each two jar sets, laid in percent of the bar.
        GameObject GRP_SEPARATION = GameObject.Find("GRP_SEPARATION");
        // Places marks at i = 1 to POINTS_LIMIT - 1, so a limit of 3 gives x 33.3 and 66.7.
        for (int i = 1; i < POINTS_LIMIT; i++)
        {
            GameObject SEPARATION = new GameObject("SEPARATION");
            SEPARATION.AddComponent<Image>();
            SEPARATION.transform.SetParent(GRP_SEPARATION.transform, false);
            SEPARATION.transform.localPosition = new Vector3(100f * i / POINTS_LIMIT, 0, 0);
        }
    }

    public void UPDATE_POINTS()
    {
        POINTS++;
        // Capped at POINTS_LIMIT - 1: with a limit of 3, POINTS 1, 2 and 3 give 1, 2 and 2, while
        // the fill reaches 1.
        SEPARATION_NUMBER_FOLLOW = POINTS < POINTS_LIMIT ? POINTS : POINTS_LIMIT - 1;
        START_UI();
    }

    public void UPDATE_LEVEL_GAME()
    {
        // The highscore only rises.
        if (LEVEL_GAME > LEVEL_GAME_HIGHSCORE)
        {
            LEVEL_GAME_HIGHSCORE = LEVEL_GAME;
        }
        START_UI();
    }

    public void UPDATE_LEVEL()
    {
        // Level and points change before the generator and the labels read them. Saving comes last
        // so it stores the new level and highscore.
        LEVEL_GAME++;
        POINTS = 0;
        SEPARATION_NUMBER_FOLLOW = 0;
        TOTAL_FLUBBERS_CALCUL();
        TOTAL_FLUBBERS_DISCOVERED_CALCUL();

        GameObject.Find("SCRIPT_GENERATOR").GetComponent<Script_Generator>().UPDATE_LEVEL_NUMBER();
        UPDATE_LEVEL_GAME();

        GameObject.Find("SCRIPT_FACEBOOK").GetComponent<Script_Facebook>().Event_PLAYER_LEVEL();
        GameObject.Find("SCRIPT_LEADERBOARD").GetComponent<Script_Leaderboard_IOS>().GET_SCORE();
        GameObject.Find("SCRIPT_SAVING").GetComponent<Script_Saving>().Saving();
    }

    public void UPDATE_SLIDER_END_GAME()
    {
        GameObject.Find("Fill").GetComponent<Image>().fillAmount = 0;
    }

    public void UPDATE_NUMBER_BALLS()
    {
        GameObject.Find("NUMBER_BALLS").GetComponent<Text>().text = ACTUAL_BALLS + "/" + TOTAL_BALLS;
    }

    public void StartGame()
    {
        FIRST_TIME = true;
        GameObject.Find("SCRIPT_SAVING").GetComponent<Script_Saving>().Saving();
    }
}
