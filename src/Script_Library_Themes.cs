/*
 * Applies a colour theme from MyThemes to four shared materials and to the level UI, after loading
 * scene 1 additively and unloading scene 0 after a delay. Start applies theme 0 when the level is
 * at most 1, RANDOM_COLOR switches to a different theme and saves, and pressing C reapplies the
 * current one.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
//Recupere le material de LA PLATFORM pour lui changer sa couleur
//changer mes 3 COULEURS (Main, Second et Third)
//Change la couleur des TEXT class 
 
public class Script_Library_Themes : MonoBehaviour  {
  private GameObject Cam;
  private GameObject SCORE;
  private GameObject SAVING;

  /// <summary>
  /// Index into MyThemes of the current theme; CHANGE_COLOR reads it directly.
  /// </summary>
  public int ID;

  /// <summary>
  /// Colours are set on these material assets, so every renderer sharing one changes with it.
  /// </summary>
  public Material PLATFORM;
  public Material MAIN_COLOR;
  public Material SECOND_COLOR;
  public Material THIRD_COLOR;

  public Script_Library_Themes.THEME[] MyThemes;

  public int randomColor;

  [System.Serializable]
  public class THEME {
    public string name;

    public Color PLATFORM;
    public Color MAIN_COLOR;
    public Color SECOND_COLOR;
    public Color THIRD_COLOR;
  }

  private void Start() {
    SceneManager.LoadSceneAsync(1, LoadSceneMode.Additive);
    // Scene 0 is removed 1.2 seconds after scene 1 starts loading.
    StartCoroutine(UNLOAD());
    SCORE = GameObject.Find("SCRIPT_SCORE");
    SAVING = GameObject.Find("SCRIPT_SAVING");

    if(SCORE.GetComponent<Script_Points>().LEVEL_GAME <= 1) {
      Debug.Log("START FIRST COLOR");
      ID = 0;

      randomColor = 0;
      CHANGE_COLOR();
    }
  }
  public void CHANGE_COLOR() {
    PLATFORM.color = MyThemes[ID].PLATFORM;
    MAIN_COLOR.color = MyThemes[ID].MAIN_COLOR;
    SECOND_COLOR.color = MyThemes[ID].SECOND_COLOR;
    THIRD_COLOR.color = MyThemes[ID].THIRD_COLOR;

    GameObject GROUP_NEXT = GameObject.Find("ACTUAL_LEVEL_GRP");
    GameObject GROUPLEVEL = GameObject.Find("NEXT_LEVEL_TEXT");
    GameObject FILLAMOUNT = GameObject.Find("Fill");
    Image ACTUAL_LEVEL = GROUP_NEXT.GetComponent<Image>();
    Text TextLevel = GROUPLEVEL.GetComponent<Text>();
    Image FILL = FILLAMOUNT.GetComponent<Image>();
    // The level badge, next-level text and progress fill all take the platform colour.
    ACTUAL_LEVEL.color = MyThemes[ID].PLATFORM;
    TextLevel.color = MyThemes[ID].PLATFORM;
    FILL.color = MyThemes[ID].PLATFORM;
  }

  public void Update() {
    if(Input.GetKeyDown(KeyCode.C)) {
      CHANGE_COLOR();
    }
  }

  public void RANDOM_COLOR() {
    randomColor = UnityEngine.Random.Range(0, MyThemes.Length);
    // At level 1, ID is reset to 0 without reapplying colours; otherwise a roll equal to ID
    // retries, so with ID 2 a roll of 2 rerolls and a roll of 4 applies theme 4.
    if(SCORE.GetComponent<Script_Points>().LEVEL_GAME == 1) {
      Debug.Log("START FIRST COLOR");
      ID = 0;
      randomColor = 0;
    } else if(randomColor == ID) {
      RANDOM_COLOR();
    } else {
      ID = randomColor;
      CHANGE_COLOR();
      SAVING.GetComponent<Script_Saving>().Saving();
    }
  }
  
  IEnumerator UNLOAD() {
    yield return new WaitForSeconds(1.2f);
    SceneManager.UnloadSceneAsync(0);
  }
}
