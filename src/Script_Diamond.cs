/*
 * Handles pickup when an object tagged Character enters this diamond's trigger. It adds one to
 * MONEY_POINTS and refreshes it. It shows a "+1" label from the second CanvasPoints prefab at the
 * character and spawns an effect at the diamond. Finally it saves, plays a sound and triggers the
 * DIAMOND animation on the first child.
 */
using UnityEngine;
using UnityEngine.UI;

public class Script_Diamond : MonoBehaviour
{
    GameObject LIBRARY;


    GameObject MONEY;
    GameObject SAVING;
    void Start()
    {
        LIBRARY = GameObject.Find("SCRIPT_LIBRARY");
        SAVING = GameObject.Find("SCRIPT_SAVING");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Character")
        {
            MONEY = GameObject.Find("SCRIPT_MONEY");
            MONEY.GetComponent<Script_Money>().MONEY_POINTS++;
            MONEY.GetComponent<Script_Money>().UPDATE_VALUE();

            // Index 1 picks the diamond label prefab, where obstacles use index 0.
            GameObject CANVAS_POINTS = Instantiate(LIBRARY.GetComponent<Script_Library_Instances>().CanvasPoints[1], other.transform.position, Quaternion.identity);
            CANVAS_POINTS.transform.position = new Vector3(other.transform.position.x, other.transform.position.y, other.transform.position.z);
            CANVAS_POINTS.transform.rotation = Quaternion.Euler(45f, 0f, 0f);
            CANVAS_POINTS.transform.GetChild(0).GetComponent<Text>().text = "+1";

            GameObject FX_DESTROY = Instantiate(LIBRARY.GetComponent<Script_Library_Instances>().InstancesFX[0], transform.position, Quaternion.identity);
            FX_DESTROY.GetComponent<ParticleSystem>().startColor = new Color(255, 255, 255, 255);

            // Saving is called after MONEY_POINTS is incremented, so it runs with the updated
            // count.
            SAVING.GetComponent<Script_Saving>().Saving();

            AudioSource.PlayClipAtPoint(LIBRARY.GetComponent<Script_AUDIO>().FOR_GAME[0].AUDIO, transform.position, 1); //Sounds at getting a Diamond
            // The diamond object itself is not destroyed here; only its child's animation is
            // triggered.
            transform.GetChild(0).GetComponent<Animator>().SetTrigger("DIAMOND");

        }
    }
}
