/*
 * Acts on colliders leaving this trigger. DIAMOND objects are destroyed. OBSTACLES objects are
 * left in place but play their EXIT animation, add the current STAGE to LEVEL_GAME, show a
 * "+STAGE" label at their position and play a pass sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class Script_Destroy_Generator : MonoBehaviour
{

    GameObject LIBRARY;

    GameObject SCORE;
    GameObject SAVING;
    void Start()
    {
        LIBRARY = GameObject.Find("SCRIPT_LIBRARY");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "DIAMOND")
        {
            Object.Destroy(other.gameObject);
        }

        if (other.tag == "OBSTACLES")
        {
            SCORE = GameObject.Find("SCRIPT_SCORE");
            Debug.Log("POINTS");

            // The Animator is taken from the obstacle's first child, not from the obstacle itself.
            other.transform.GetChild(0).GetComponent<Animator>().SetTrigger("EXIT");

            GameObject CANVAS_POINTS = Instantiate(LIBRARY.GetComponent<Script_Library_Instances>().CanvasPoints[0], other.transform.position, Quaternion.identity);
            CANVAS_POINTS.transform.position = new Vector3(other.transform.position.x, other.transform.position.y, other.transform.position.z);
            CANVAS_POINTS.transform.rotation = Quaternion.Euler(45f, 0f, 0f);

            CANVAS_POINTS.transform.GetChild(0).GetComponent<Text>().text = "+" + LIBRARY.GetComponent<Script_Level_Manager>().STAGE;

            // For example, with LEVEL_GAME at 10 and STAGE at 3, LEVEL_GAME becomes 13 and the
            // label above reads "+3".
            SCORE.GetComponent<Script_Points>().LEVEL_GAME = SCORE.GetComponent<Script_Points>().LEVEL_GAME + LIBRARY.GetComponent<Script_Level_Manager>().STAGE;
            SCORE.GetComponent<Script_Points>().UPDATE_LEVEL_GAME();

            AudioSource.PlayClipAtPoint(LIBRARY.GetComponent<Script_AUDIO>().FOR_GAME[1].AUDIO, transform.position, 1);//Sounds at Passes ObstaclesS
        }
    }
}
