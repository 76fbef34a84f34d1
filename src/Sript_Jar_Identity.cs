/*
 * Resolves a click on a jar by its ID. ID 2 spawns the ad character and opens the second-chance
 * panel one second later. ID 1 scores a point, shows a floating "+1", locks the jar and counts the
 * found character. ID 0 plays the losing animation, saves, blocks input and additively loads scene
 * 3 after one second. Clicks are ignored while the shared CLICK_ON flag is false, and each branch
 * reports events to Script_Facebook.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Sript_Jar_Identity : MonoBehaviour
{
    GameObject LIBRARY;
    GameObject SCORE;
    GameObject SAVING;
    GameObject CAM;
    GameObject FACEBOOK;
    

    // SECOND_CHANCE
    GameObject UI; 

    /// <summary>
    /// Only 0, 1 and 2 have a branch in OnMouseDown, so any other value makes a click do nothing.
    /// </summary>
    public int ID;
    /// <summary>
    /// Set true only by the ID 1 branch, so a jar that already scored cannot score again.
    /// </summary>
    public bool ENABLED;
    

    void Start()
    {
        LIBRARY = GameObject.Find ("SCRIPT_LIBRARY");
        SCORE   = GameObject.Find ("SCRIPT_SCORE");
        SAVING  = GameObject.Find ("SCRIPT_SAVING");

        // Found by tag, not by name; it is only used for the shake trigger when the game is lost.
        CAM     = GameObject.FindGameObjectWithTag("MainCamera");
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Unity only calls this for a collider on this object, so the jar needs one to react at all.
    /// </summary>
    void OnMouseDown() 
    {
        if(LIBRARY.GetComponent<Script_Options>().CLICK_ON == true && ENABLED == false)
        {
            //SECOND CHANCE
            if(ID == 2)
            {
                Debug.Log("FOUND ADS");
            // INSTANTIATE NEW AUTO_CASH
                GameObject INSTANCE;

                // Placed at the jar's x and z with a fixed height of -0.2, scaled to 0.8 and
                // parented beside the jar.
                INSTANCE = Instantiate(LIBRARY.GetComponent<Script_Character_Library>().ADS_CHARACTER, new Vector3(transform.position.x, -0.2f, transform.position.z), Quaternion.identity);
                INSTANCE.transform.rotation    = Quaternion.Euler(0, 0, -100);
                INSTANCE.transform.localScale  = new Vector3(0.8f, 0.8f, 0.8f);
                INSTANCE.transform.parent      = this.transform.parent;
                // SEQUENCE_ANIMATION
                this.transform.GetComponent<Animator>().SetTrigger("DISCOVERING");
                // SECOND_CHANCE
                StartCoroutine(SHOW_SECOND_CHANCE());

                // FACEBOOK INFO
                FACEBOOK =  GameObject.Find ("SCRIPT_FACEBOOK");
                FACEBOOK.GetComponent<Script_Facebook>().Event_OPEN_BOX();
            }
            // FLUBBER DISCOVERING
            else if(ID == 1)
            {
                Debug.Log("FOUND IT");
                // Assumes the jar sits three levels below the object that carries
                // Script_Jar_Random.
                transform.parent.parent.parent.GetComponent<Script_Jar_Random>().ADD_POINTS();
                this.transform.GetComponent<Animator>().SetTrigger("DISCOVERING");
                
                GameObject NEW_TEXT;
                NEW_TEXT =      Instantiate(LIBRARY.GetComponent<Script_Library_Instances>().CanvasPoints[0], this.transform.position, Quaternion.identity);
                NEW_TEXT.transform.position    = new Vector3(transform.position.x, transform.position.y,transform.position.z);
                NEW_TEXT.transform.rotation    = Quaternion.Euler(45, 90, 0);

                NEW_TEXT.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text    = "+1";

                AudioSource.PlayClipAtPoint(LIBRARY.GetComponent<Script_AUDIO>().FOR_GAME[3].AUDIO, this.transform.position, 1);
            


                ENABLED = true;

                // SCORE IN ROW
                GameObject SCORE_IN_GAME = GameObject.Find("SCRIPT_IN_GAME");
                // Expects the parent's second child to carry Script_Character_Motion; its ID
                // indexes CHARACTERS, so it must stay below that array's length.
                SCORE_IN_GAME.GetComponent<Script_Characters_In_Game>().CHARACTERS[this.transform.parent.GetChild(1).GetComponent<Script_Character_Motion>().ID] ++;

                // FACEBOOK INFO
                FACEBOOK =  GameObject.Find ("SCRIPT_FACEBOOK");
                FACEBOOK.GetComponent<Script_Facebook>().Event_OPEN_BOX();
                FACEBOOK.GetComponent<Script_Facebook>().Event_FLUBBERS();
                
            }

            // NOTHING
            else if(ID == 0)
            {
                Debug.Log("GAME OVER");
                this.transform.GetComponent<Animator>().SetTrigger("LOOSING");
                StartCoroutine(LOOSING());
                SAVING.GetComponent<Script_Saving>().Saving();
                LIBRARY.GetComponent<Script_Options>().CLICK_ON = false;

                // PLAY SOUND
                AudioSource.PlayClipAtPoint(LIBRARY.GetComponent<Script_AUDIO>().FOR_GAME[2].AUDIO, this.transform.position, 1);

                // FACEBOOK INFO
                FACEBOOK =  GameObject.Find ("SCRIPT_FACEBOOK");
                FACEBOOK.GetComponent<Script_Facebook>().Event_Game_End();
                FACEBOOK.GetComponent<Script_Facebook>().game_end_levels();
                FACEBOOK.GetComponent<Script_Facebook>().Event_OPEN_BOX();

                // CAM SHAKE
                CAM.GetComponent<Animator>().SetTrigger("SHAKING");
            }

        }
    }

    System.Collections.IEnumerator EXIT_NEW_JAR() 
    {
        yield return new WaitForSeconds (0.5f);
        // After half a second, the EXIT trigger fires on the same ancestor that ADD_POINTS is
        // called on.
        transform.parent.parent.parent.GetComponent<Animator>().SetTrigger("EXIT");
    }

    System.Collections.IEnumerator LOOSING() 
    {
        yield return new WaitForSeconds (1);
        // Additive mode keeps the current scene loaded beneath the losing screen.
        SceneManager.LoadSceneAsync(3, LoadSceneMode.Additive);
    }

    System.Collections.IEnumerator SHOW_SECOND_CHANCE() 
    {
        // This runs at once when the coroutine starts, before the first yield, so clicks are
        // blocked during the one-second wait.
        LIBRARY.GetComponent<Script_Options>().CLICK_ON = false;

        yield return new WaitForSeconds (1);

        // SHOW SECOND CHANCE 
        UI =  GameObject.Find ("Canvas_UI");
        UI.GetComponent<Script_UI>().SECOND_CHANCE.gameObject.SetActive(true);
        // Uses the character entry point, which differs from the button path in
        // Script_UI.OPEN_JOKER that calls INFO_FROM_BUTTON.
        UI.GetComponent<Script_UI>().SECOND_CHANCE.GetComponent<Script_Second_Chance>().INFO_FROM_CHARACTER();
        
    }

}
