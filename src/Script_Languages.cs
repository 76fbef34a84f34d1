/*
 * Sets LANGUE from the device language at Start: 1 for French, 0 for English and every other
 * language. Other scripts index these string arrays with LANGUE, so each array needs entries 0 and
 * 1.
 */
using UnityEngine;

public class Script_Languages : MonoBehaviour {

	public int LANGUE;
	public string[] TITLE;
	public string[] DESCRIPTION;
	public string[] BUTTON;
	public string[] TAP;

	public string[] CATALOGUE;

	//UI PARTS
	public string[] NEXT_LEVEL;
	public string[] REPLAY;

	//RECOVER FLUBBER
	public string[] SECONDCHANCE;
	public string[] WATCHVIDEO;
	public string[] DONTWANT;
	public string[] JOKER;

	//RATE
	public string[] RATE;

	// Use this for initialization
	void Start () {
		if (Application.systemLanguage == SystemLanguage.English) {
			LANGUE = 0;
			Debug.Log ("This system is in English. ");
		}
		else if (Application.systemLanguage == SystemLanguage.French) {
			LANGUE = 1;
			Debug.Log ("This system is in French. ");
		}
		else{
			LANGUE = 0;
			Debug.Log ("This system is in English. ");
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
