using UnityEngine;

/// <summary>
/// Keeps this object alive across scene loads; it is flagged in Start, not Awake.
/// </summary>
public class Script_DontDestroyItems : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        DontDestroyOnLoad(this.gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
