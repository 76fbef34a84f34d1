using UnityEngine;

/// <summary>
/// Options of the player on SCRIPT_LIBRARY: AUDIO is the sound option (saved), CLICK_ON says
/// whether taps on the jars count.
/// </summary>
public class Script_Options : MonoBehaviour
{
    public bool AUDIO = true;
    public bool CLICK_ON;
}
