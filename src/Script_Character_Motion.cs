using UnityEngine;

/// <summary>
/// Overwrites the rotation every frame, so any other rotation applied to this object is lost.
/// </summary>
public class Script_Character_Motion : MonoBehaviour
{
    Transform t;
    public float fixedRotation;
    public int ID;
    // Start is called before the first frame update
    void Start()
    {
        t = transform;
    }

    // Update is called once per frame
    void Update()
        {
        t.eulerAngles = new Vector3(fixedRotation, fixedRotation, -22.5f);

    }

}
