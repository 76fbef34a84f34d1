/*
 * Reacts when this object hits anything tagged OBSTACLES. It shakes the main camera, adds one to
 * LEVEL_GAME and refreshes the points display. It then spawns a burst effect and a "+1" label at
 * the obstacle, destroys the obstacle and plays a sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class Script_Destroy : MonoBehaviour
{
    GameObject LIBRARY;

    GameObject CAMERA;
    GameObject SCORE;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "OBSTACLES")
        {
            LIBRARY = GameObject.Find("SCRIPT_LIBRARY");
            CAMERA = GameObject.FindGameObjectWithTag("MainCamera");
            SCORE = GameObject.Find("SCRIPT_SCORE");
            Debug.Log("POINT");
            CAMERA.GetComponent<Animator>().SetTrigger("SHAKING");

            // The increment comes before UPDATE_POINTS, so that call runs with the new value.
            SCORE.GetComponent<Script_Points>().LEVEL_GAME++;
            SCORE.GetComponent<Script_Points>().UPDATE_POINTS();

            GameObject FX_DESTROY = Instantiate(LIBRARY.GetComponent<Script_Library_Instances>().InstancesFX[0], collision.gameObject.transform.position, Quaternion.identity);

            GameObject CANVAS_POINTS = Instantiate(LIBRARY.GetComponent<Script_Library_Instances>().CanvasPoints[0], collision.gameObject.transform.position, Quaternion.identity);
            CANVAS_POINTS.transform.position = new Vector3(collision.gameObject.transform.position.x, collision.gameObject.transform.position.y, collision.gameObject.transform.position.z);
            // The label is turned to a fixed 35°, 90°, 0° orientation instead of keeping the
            // identity rotation used at spawn.
            CANVAS_POINTS.transform.rotation = Quaternion.Euler(35f, 90f, 0f);

            CANVAS_POINTS.transform.GetChild(0).GetComponent<Text>().text = "+1";

            // The obstacle's position has already been read above; the sound plays at this
            // object's position.
            Object.Destroy(collision.gameObject);

            AudioSource.PlayClipAtPoint(LIBRARY.GetComponent<Script_AUDIO>().FOR_GAME[3].AUDIO, transform.position, 1);// Sounds at Destroting Obstacle
        }
    }





}
