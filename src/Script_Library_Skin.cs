using UnityEngine;

/// <summary>
/// Keeps the skin catalogue; ID is an index into Skins.
/// </summary>
public class Script_Library_Skin : MonoBehaviour
{

    //SKINS

    public int ID;
    public SkinManager[] Skins;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Serializable so the list of skins can be edited in the Inspector.
    /// </summary>
    [System.Serializable]
    public class SkinManager
    {
        public string Name;
        public GameObject GAME_CHARACTER;
        public GameObject UI_CHARACTER;
        /// <summary>
        /// Marks a skin as owned; SCORE is its per-skin number.
        /// </summary>
        public bool GOT_IT;
        public int SCORE;
    }

}
