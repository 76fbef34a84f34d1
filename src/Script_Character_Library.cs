/*
 * Holds the list of characters that other scripts read. Each entry stores a name, a game object, a
 * UI object, an owned flag and a score.
 */
using UnityEngine;

public class Script_Character_Library : MonoBehaviour
{
    public int ID;
    public GameObject ADS_CHARACTER;
    /// <summary>
    /// Serializable, so the entries can be edited in the Inspector.
    /// </summary>
    [System.Serializable]
    public class CHARACTERS
    {
        public string Name;
        public GameObject GAME_CHARACTER;
        public GameObject UI_CHARACTER;
        public bool GOT_IT;
        public int SCORE;
    }
    public CHARACTERS[] CHARACTER;
    void Start()
    {

    }

    void Update()
    {
        
    }
}
