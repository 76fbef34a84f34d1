/*
 * Copies saved progress from PlayerPrefs into the kept score, money, rate, library and character
 * objects in Awake, and Saving writes the same keys back. Missing keys give 1 for the three level
 * values, on for AUDIO, and 0 for the rest. Booleans are stored as 1 or 0. Both directions find
 * the four objects by name first, so those objects must exist.
 */
using UnityEngine;

/// <summary>
/// Stores the progress with PlayerPrefs, and loads it back when it wakes so that every Start
/// already sees it.
/// </summary>
public class Script_Saving : MonoBehaviour
{
    GameObject LIBRARY;
    GameObject SCORE;
    GameObject MONEY;
    GameObject RATE;

    void Awake()
    {
        FIND_SCRIPTS();

        SCORE.GetComponent<Script_Points>().LEVEL_GAME = PlayerPrefs.GetInt("LEVEL_GAME", 1);
        SCORE.GetComponent<Script_Points>().LEVEL_GAME_HIGHSCORE = PlayerPrefs.GetInt("LEVEL_GAME_HIGHSCORE", 1);
        SCORE.GetComponent<Script_Points>().LEVEL_GENERATOR = PlayerPrefs.GetInt("LEVEL_GENERATOR", 1);
        SCORE.GetComponent<Script_Points>().POINTS = PlayerPrefs.GetInt("POINTS");
        SCORE.GetComponent<Script_Points>().FIRST_TIME = PlayerPrefs.GetInt("FIRST_TIME") == 1;
        MONEY.GetComponent<Script_Money>().MONEY_POINTS = PlayerPrefs.GetInt("MONEY_POINTS");
        RATE.GetComponent<Script_Rate>().ID = PlayerPrefs.GetInt("RATE");
        LIBRARY.GetComponent<Script_Library_Themes>().ID = PlayerPrefs.GetInt("THEME");
        LIBRARY.GetComponent<Script_Options>().AUDIO = PlayerPrefs.GetInt("AUDIO", 1) == 1;

        Script_Character_Library.CHARACTERS[] CHARACTER = LIBRARY.GetComponent<Script_Character_Library>().CHARACTER;
        for (int i = 0; i < CHARACTER.Length; i++)
        {
            // Per-character keys use the array index (GOT_IT_0, SCORE_0 and so on), so reordering
            // or inserting characters moves saved data onto other characters.
            CHARACTER[i].GOT_IT = PlayerPrefs.GetInt("GOT_IT_" + i) == 1;
            CHARACTER[i].SCORE = PlayerPrefs.GetInt("SCORE_" + i);
        }
    }

    public void Saving()
    {
        FIND_SCRIPTS();

        PlayerPrefs.SetInt("LEVEL_GAME", SCORE.GetComponent<Script_Points>().LEVEL_GAME);
        PlayerPrefs.SetInt("LEVEL_GAME_HIGHSCORE", SCORE.GetComponent<Script_Points>().LEVEL_GAME_HIGHSCORE);
        PlayerPrefs.SetInt("LEVEL_GENERATOR", SCORE.GetComponent<Script_Points>().LEVEL_GENERATOR);
        PlayerPrefs.SetInt("POINTS", SCORE.GetComponent<Script_Points>().POINTS);
        PlayerPrefs.SetInt("FIRST_TIME", SCORE.GetComponent<Script_Points>().FIRST_TIME ? 1 : 0);
        PlayerPrefs.SetInt("MONEY_POINTS", MONEY.GetComponent<Script_Money>().MONEY_POINTS);
        PlayerPrefs.SetInt("RATE", RATE.GetComponent<Script_Rate>().ID);
        PlayerPrefs.SetInt("THEME", LIBRARY.GetComponent<Script_Library_Themes>().ID);
        PlayerPrefs.SetInt("AUDIO", LIBRARY.GetComponent<Script_Options>().AUDIO ? 1 : 0);

        Script_Character_Library.CHARACTERS[] CHARACTER = LIBRARY.GetComponent<Script_Character_Library>().CHARACTER;
        for (int i = 0; i < CHARACTER.Length; i++)
        {
            PlayerPrefs.SetInt("GOT_IT_" + i, CHARACTER[i].GOT_IT ? 1 : 0);
            PlayerPrefs.SetInt("SCORE_" + i, CHARACTER[i].SCORE);
        }
        // Writes all the keys set above to storage now.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Finds the objects anew on each call rather than keeping earlier references.
    /// </summary>
    void FIND_SCRIPTS()
    {
        LIBRARY = GameObject.Find("SCRIPT_LIBRARY");
        SCORE = GameObject.Find("SCRIPT_SCORE");
        MONEY = GameObject.Find("SCRIPT_MONEY");
        RATE = GameObject.Find("SCRIPT_RATE");
    }
}
