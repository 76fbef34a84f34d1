/*
 * Sets this button's label from the language table, then decides how the joker shows before play
 * begins. With no network the joker is hidden. Otherwise it appears only from LEVEL_GAME 3 on, and
 * then greyed out. STARTGAME and DISCOVER_JARS both hide this button and make the joker usable
 * again. They depend on Start having run, because UI is assigned only there.
 */
using UnityEngine;
using UnityEngine.UI;

public class Script_Button_Start_Game : MonoBehaviour
{
    GameObject LIBRARY;

    GameObject BASE;
    GameObject LANGUAGE;
    GameObject UI;
    GameObject SCORE;
    // Start is called before the first frame update
    void Start()
    {
        LANGUAGE = GameObject.Find("SCRIPT_LANGUAGE");
        // The label comes from the TAP array, indexed by the language script's LANGUE value. It is
        // written to the second child of this button's second child.
        transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "" + LANGUAGE.GetComponent<Script_Languages>().TAP[LANGUAGE.GetComponent<Script_Languages>().LANGUE];

        SCORE = GameObject.Find("SCRIPT_SCORE");
        UI = GameObject.Find("Canvas_UI");
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Debug.Log("Error. Check internet connection!");
            UI.GetComponent<Script_UI>().JOKER.gameObject.SetActive(false);
        }
        else
        {
            // The joker is shown but disabled, at alpha 60 of 255. This signals that it is
            // available, but not until play starts.
            if(SCORE.GetComponent<Script_Points>().LEVEL_GAME >= 3)
            {
                Debug.Log("JOKER_START");
                UI.GetComponent<Script_UI>().JOKER.gameObject.SetActive(true);
                UI.GetComponent<Script_UI>().JOKER.GetComponent<Button>().enabled = false;
                UI.GetComponent<Script_UI>().JOKER.transform.GetComponent<Image>().color = new Color32(255, 0, 122, 60);
            }
            else
            {
                UI.GetComponent<Script_UI>().JOKER.gameObject.SetActive(false);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void STARTGAME()
    {
        Debug.Log("START GAME");
        GameObject START_GAME = GameObject.Find("SCRIPT_START_GAME");
        START_GAME.GetComponent<Script_Start_Game>().START_GAME = true;
        transform.gameObject.SetActive(false);

        // Undoes the greyed state set in Start: the button is clickable again and the image is
        // fully opaque (alpha 255).
        UI.GetComponent<Script_UI>().JOKER.GetComponent<Button>().enabled = true;
        UI.GetComponent<Script_UI>().JOKER.transform.GetComponent<Image>().color = new Color32(255, 0, 122, 255);

        GameObject Group_Buttons = GameObject.Find("GRP_BUTTONS");
        Group_Buttons.gameObject.SetActive(false);

    }

    public void DISCOVER_JARS()
    {
        LIBRARY = GameObject.Find("SCRIPT_LIBRARY");
        BASE = GameObject.Find("GRP_BASE");
        transform.gameObject.SetActive(false);

        // Expects the first child of GRP_BASE to carry Script_Jar_Random.
        BASE.transform.GetChild(0).GetComponent<Script_Jar_Random>().SHOW_BALL();

        UI.GetComponent<Script_UI>().JOKER.GetComponent<Button>().enabled = true;
        UI.GetComponent<Script_UI>().JOKER.transform.GetComponent<Image>().color = new Color32(255, 0, 122, 255);

        AudioSource.PlayClipAtPoint(LIBRARY.GetComponent<Script_AUDIO>().FOR_UI[0].AUDIO, transform.position, 1);
    }
}
