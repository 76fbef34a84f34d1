using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Script_Money : MonoBehaviour {
  
  private GameObject MONEY;

  public int MONEY_POINTS;

  // Start is called before the first frame update
  void Start() {

  }

  // Update is called once per frame
  void Update() {

  }

  /// <summary>
  /// This clamps a negative total to 0 before showing it, so a total of -5 displays as 0.
  /// </summary>
  public void UPDATE_VALUE() {
    if(MONEY_POINTS < 0) {
      MONEY_POINTS = 0;
    }
    MONEY = GameObject.Find("MONEY_TOTAL");
    MONEY.GetComponent<Text>().text = string.Empty + MONEY_POINTS;
  }
}
