/*
 * Once START_GAME is set, each frame the camera is placed at the CHARACTER object's x minus 3,
 * keeping its own y and z. UPDATE_CAM_POSITION snaps it to a fixed position with a 45° downward
 * tilt.
 */
using UnityEngine;

public class script_Camera_Follow_Character : MonoBehaviour
{
    GameObject LIBRARY;

    GameObject CHARACTER;
    GameObject GENERATOR;
    public bool START_GAME;

    bool GENERATOR_ACTIVATED = true;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(START_GAME == true)
        {
            // Both objects are looked up by name on every frame while the flag is set.
            CHARACTER = GameObject.Find("CHARACTER");
            GENERATOR = GameObject.Find("SCRIPT_GENERATOR");
            transform.position = new Vector3(CHARACTER.transform.position.x-3, transform.position.y, transform.position.z);
            if (GENERATOR_ACTIVATED == true)
            {
                GENERATOR_ACTIVATED = false;
            }
        }

    }

    public void UPDATE_CAM_POSITION()
    {
        transform.position = new Vector3(0f, 1.14f, 1.09f);
        transform.rotation = Quaternion.Euler(45f, 0f, 0f);
    }
}
