/*
 * Sets build scene 1 active and additively loads scene 2 at startup, caching some scene objects.
 * When START_GAME is raised, Update calls PLAY once, which starts scoring, fires the Facebook
 * game-start event and shows a ball from the first child of GRP_BASE.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Script_Start_Game : MonoBehaviour
{
    private GameObject LIBRARY, SCORE, CAMERA, GA, SAVING, MONEY, FACEBOOK, GAMEANALYTICS, BASE;
    public bool START_GAME;

    // Start is called before the first frame update
    void Start()
    {
        SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(1));
        // The load is asynchronous, so objects in scene 2 may not exist yet when Start finishes.
        SceneManager.LoadSceneAsync(2, LoadSceneMode.Additive);

        LIBRARY = GameObject.Find("SCRIPT_LIBRARY");

        CAMERA = GameObject.FindGameObjectWithTag("MainCamera");

        SAVING = GameObject.Find("SCRIPT_SAVING");
        MONEY = GameObject.Find("SCRIPT_MONEY");
    }
    public void PLAY()
    {
        SCORE = GameObject.Find("SCRIPT_SCORE");
        SCORE.GetComponent<Script_Points>().StartGame();

        FACEBOOK = GameObject.Find("SCRIPT_FACEBOOK");
        FACEBOOK.GetComponent<Script_Facebook>().Event_Game_Start();

        BASE = GameObject.Find("GRP_BASE");
        BASE.transform.GetChild(0).GetComponent<Script_Jar_Random>().SHOW_BALL();
    }

    // Update is called once per frame
    void Update()
    {
        if (START_GAME)
        {
            PLAY();
            // Cleared after PLAY so that each raise of the flag triggers exactly one play.
            START_GAME = false;
        }
    }

}
