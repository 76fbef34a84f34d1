/*
 * Fills and empties a catalogue panel showing the characters the player owns. Start looks up the
 * library and score objects, then hides the object this script is on. OPEN_CATALOGUE shows the
 * panel held by Script_UI and refreshes the totals on Script_Points. It then adds one cell for
 * each owned character under the first child of the object named CATALOGUE. CLOSE_CATALOGUE
 * destroys those cells and hides this object, so each opening starts from an empty list.
 */
using UnityEngine;
using UnityEngine.UI;

public class Script_Catalogue : MonoBehaviour
{
    public GameObject CELLULE;
    GameObject LIBRARY;
    GameObject SCORE;
    GameObject UI;
    private void Start()
    {
        LIBRARY = GameObject.Find("SCRIPT_LIBRARY");
        SCORE = GameObject.Find("SCRIPT_SCORE");
        transform.gameObject.SetActive(false);
    }
    public void OPEN_CATALOGUE()
    {

            // These are looked up again so the references are set even if Start has not run yet.
            SCORE = GameObject.Find("SCRIPT_SCORE");
            LIBRARY = GameObject.Find("SCRIPT_LIBRARY");
            UI = GameObject.Find("Canvas_UI");
            UI.GetComponent<Script_UI>().CATALOGUE.gameObject.SetActive(true);

            SCORE.GetComponent<Script_Points>().TOTAL_FLUBBERS_CALCUL();
            SCORE.GetComponent<Script_Points>().TOTAL_FLUBBERS_DISCOVERED_CALCUL();

            // The two CALCUL calls above must run first so this shows current values, such as 3/10
            // for discovered over total.
            transform.GetChild(2).GetComponent<Text>().text = SCORE.GetComponent<Script_Points>().NB_FLUBBERS_DISCOVERED + "/" + SCORE.GetComponent<Script_Points>().NB_FLUBBERS;
            transform.GetChild(3).GetComponent<Text>().text = "" + SCORE.GetComponent<Script_Points>().TOTAL_FLUBBERS;
            GameObject PARENT = GameObject.Find("CATALOGUE");

            // Only characters with GOT_IT set get a cell; the rest are skipped.
            for (int i = 0; i < LIBRARY.GetComponent<Script_Character_Library>().CHARACTER.Length; i++)
            {
                if (LIBRARY.GetComponent<Script_Character_Library>().CHARACTER[i].GOT_IT == true)
                {
                    GameObject THE_CELLULE = Instantiate(CELLULE, transform.position, Quaternion.identity);
                    // Passing false keeps the cell's local layout instead of its world position
                    // when it is parented.
                    THE_CELLULE.transform.SetParent(PARENT.transform.GetChild(0), false);
                    THE_CELLULE.transform.GetChild(0).GetComponent<Text>().text = "" + LIBRARY.GetComponent<Script_Character_Library>().CHARACTER[i].SCORE;
                    GameObject instance;

                    // The character's UI object becomes a child of the cell, next to the score
                    // text.
                    instance = Instantiate(LIBRARY.GetComponent<Script_Character_Library>().CHARACTER[i].UI_CHARACTER, new Vector3(0f, 0f, 0f), Quaternion.identity);
                    instance.transform.SetParent(THE_CELLULE.transform, false);
                }
            }
    }
    public void CLOSE_CATALOGUE()
    {
        GameObject PARENT = GameObject.Find("CATALOGUE");
        // Destroy takes effect at the end of the frame, so this loop still visits every child.
        foreach (Transform child in PARENT.transform.GetChild(0))
        {
            Destroy(child.gameObject);
        }
        transform.gameObject.SetActive(false);
        // Uses the LIBRARY found earlier to play the first game sound at this object's position.
        AudioSource.PlayClipAtPoint(LIBRARY.GetComponent<Script_AUDIO>().FOR_GAME[0].AUDIO, transform.position);
    }
    void Update()
    {

    }
}
