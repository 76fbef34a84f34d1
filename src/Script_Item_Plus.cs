/*
 * Handles pickup of a points item. When a collider tagged Character enters its trigger, it
 * advances the score level, feeds the invincible meter, shows a floating points label at the
 * character, spawns an effect, saves, plays a sound and destroys itself. LIBRARY and CAMERA are
 * looked up in Update, so they are set only after the item has run at least one frame; the other
 * objects are found at pickup time.
 */
using UnityEngine;
using UnityEngine.UI;

public class Script_Item_Plus : MonoBehaviour
{
    //SCRIPT

    GameObject LIBRARY;
    GameObject CHARACTER;
    GameObject CAMERA;
    GameObject SAVING;
    GameObject SCORE;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        LIBRARY = GameObject.Find("SCRIPT_LIBRARY");
        
        // Looked up again every frame; the trigger handler relies on these two fields.
        CAMERA = GameObject.FindGameObjectWithTag("MainCamera");
    }

    //TRIGGER THE EVENT

    void OnTriggerEnter(Collider collision)
    {
        // Colliders with any other tag are ignored, and the item stays in the scene.
        if (collision.tag == "Character")
        {

            CHARACTER = GameObject.Find("CHARACTER");
            SCORE = GameObject.Find("SCRIPT_SCORE");
            SAVING = GameObject.Find("SCRIPT_SAVING");

            Debug.Log("MORE POINTS");

            //ANIMATION
            gameObject.GetComponentInParent<Animator>().SetTrigger("EXIT");

            //CAMERA ANIMATION
            CAMERA.GetComponent<Animator>().SetTrigger("SHAKING");

            //UPDATING SCORE - TOTAL LEVEL - COINS and LIVES
            SCORE.GetComponent<Script_Points>().UPDATE_LEVEL_GAME();

            //INVINCIBLE METER
            GameObject.Find("INVINCIBLE").GetComponent<Script_Invincible>().AddAmount = true;

            //CANVAS POINTS
            GameObject CANVAS_POINTS = Instantiate(LIBRARY.GetComponent<Script_Library_Instances>().CanvasPoints[0], CHARACTER.transform.position, Quaternion.identity);
            CANVAS_POINTS.transform.position = new Vector3(CHARACTER.transform.position.x, CHARACTER.transform.position.y, CHARACTER.transform.position.z);
            CANVAS_POINTS.transform.rotation = Quaternion.Euler(45, 0, 0);
            // POINTS is read after UPDATE_LEVEL_GAME, so the label shows the value as that call
            // leaves it.
            CANVAS_POINTS.transform.GetChild(0).GetComponent<Text>().text = "+" + SCORE.GetComponent<Script_Points>().POINTS;

            //FX SPAWN
            GameObject FX_DESTROY = Instantiate(LIBRARY.GetComponent<Script_Library_Instances>().InstancesFX[0], transform.position, Quaternion.identity);

            FX_DESTROY.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 100);
            FX_DESTROY.transform.GetChild(0).localScale = new Vector3(0.25f, 0.25f, 0.25f);

            //SAVING SAVING SAVING
            SAVING.GetComponent<Script_Saving>().Saving();

            //SOUND
            AudioSource.PlayClipAtPoint(LIBRARY.GetComponent<Script_AUDIO>().FOR_GAME[4].AUDIO, transform.position, 1f);

            //DESTROY
            Destroy(gameObject);
        }
    }
}
