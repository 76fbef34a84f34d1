using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds prefab lists that other scripts index directly, for example CanvasPoints[0] and
/// InstancesFX[0] in Script_Item_Plus, so those slots must be filled.
/// </summary>
public class Script_Library_Instances : MonoBehaviour
{

    public List<GameObject> InstancesFX;

    public List<GameObject> CanvasPoints;

    public GameObject[] OBSTACLES;

    public GameObject[] START_GAME;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

}
