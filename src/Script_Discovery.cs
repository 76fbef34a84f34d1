/*
 * Steps through the character counts collected in the level, one result per tap. ID is the cursor.
 * It persists between taps, and each NEXT_RESULT call advances it. Each character with a count
 * above zero gets a cell in RESULTS_DISCOVERY, its count is added to the library score, and the
 * game is saved. When ID reaches the end of the counts, the counts are cleared, this panel hides,
 * the next level opens and analytics events are sent.
 */
using UnityEngine;
using UnityEngine.UI;

public class Script_Discovery : MonoBehaviour {

	private GameObject INGAME;
	private GameObject LIBRARY;
	private GameObject LANGUAGE;
	private GameObject UI;
	private GameObject FACEBOOK;

	public int ID;

	public GameObject CELLULE_DISCOVERY;
	public GameObject CELLULE_RESULT;

	void Start () {
		LANGUAGE = GameObject.Find ("SCRIPT_LANGUAGE");
		// Shows the catalogue title in the language that Script_Languages picked in LANGUE.
		transform.GetChild (1).GetComponent<Text> ().text = "" + LANGUAGE.GetComponent<Script_Languages> ().CATALOGUE [LANGUAGE.GetComponent<Script_Languages> ().LANGUE];

		LIBRARY.GetComponent<Script_Options> ().CLICK_ON = false;
	}
	
	// Update is called once per frame
	void Update () {

		// Each left click or tap shows one more result and plays the first game clip here.
		if (Input.GetMouseButtonDown (0)) {
			NEXT_RESULT ();

			AudioSource.PlayClipAtPoint (LIBRARY.GetComponent<Script_AUDIO> ().FOR_GAME [0].AUDIO, transform.position, 1f);
		}
	}

	public void NEXT_RESULT(){
		INGAME = GameObject.Find ("SCRIPT_IN_GAME");
		LIBRARY = GameObject.Find ("SCRIPT_LIBRARY");

		GameObject Results = GameObject.Find ("RESULTS_DISCOVERY");
		// Only the first cell is destroyed, so one result shows at a time; Destroy takes effect at
		// the end of the frame.
		if (Results.transform.childCount > 0) {
			Destroy (Results.transform.GetChild (0).gameObject);
		}

		Debug.Log("IDv1: " + ID);

		// Equality means ID has passed the last index; with 5 counts, ID 5 closes the panel.
		if (INGAME.GetComponent<Script_Characters_In_Game> ().CHARACTERS.Length == ID) {

			Debug.Log("CLOSE_IT");
			// Zeroing every count starts the next level with an empty tally.
			for (int i = 0; i < INGAME.GetComponent<Script_Characters_In_Game> ().CHARACTERS.Length; i++) {
				INGAME.GetComponent<Script_Characters_In_Game> ().CHARACTERS [i] = 0;
			}
			transform.gameObject.SetActive (false);

			UI = GameObject.Find ("Canvas_UI");
			UI.GetComponent<Script_UI> ().OPEN_NEXT_LEVEl ();

			//FACEBOOK
			FACEBOOK = GameObject.Find("SCRIPT_FACEBOOK");
			FACEBOOK.GetComponent<Script_Facebook>().Event_FLUBBER_DISCOVERED();
			FACEBOOK.GetComponent<Script_Facebook>().Event_TOTAL_FLUBBER();

		} else {
			// A zero count is skipped by recursing with ID + 1, so one tap runs past empty entries
			// until it reaches a non-zero count or the end.
			if (INGAME.GetComponent<Script_Characters_In_Game> ().CHARACTERS [ID] == 0) {
				ID++;

				NEXT_RESULT ();
			} else if (INGAME.GetComponent<Script_Characters_In_Game> ().CHARACTERS [ID] > 0 && LIBRARY.GetComponent<Script_Character_Library> ().CHARACTER [ID].GOT_IT == false) {
				GameObject THE_CELLULE = Instantiate (CELLULE_DISCOVERY, transform.position, Quaternion.identity);
				THE_CELLULE.transform.SetParent (Results.transform, false);

				GameObject INFO_PLAYER = Instantiate (LIBRARY.GetComponent<Script_Character_Library> ().CHARACTER [ID].UI_CHARACTER, new Vector3 (0, 0, 0), Quaternion.identity);
				INFO_PLAYER.transform.SetParent (THE_CELLULE.transform, false);

				// The discovery cell keeps its count text in child 2, while the result cell below
				// uses child 1.
				THE_CELLULE.transform.GetChild (2).GetComponent<Text> ().text = "x" + INGAME.GetComponent<Script_Characters_In_Game> ().CHARACTERS [ID];

				LIBRARY.GetComponent<Script_Character_Library> ().CHARACTER [ID].GOT_IT = true;
				LIBRARY.GetComponent<Script_Character_Library> ().CHARACTER [ID].SCORE += INGAME.GetComponent<Script_Characters_In_Game> ().CHARACTERS [ID];

				// The next tap starts from the following character.
				ID++;

				GameObject Target_Saving = GameObject.Find ("SCRIPT_SAVING");
				Target_Saving.GetComponent<Script_Saving> ().Saving ();

			} else if (INGAME.GetComponent<Script_Characters_In_Game> ().CHARACTERS [ID] > 0 && LIBRARY.GetComponent<Script_Character_Library> ().CHARACTER [ID].GOT_IT == true) {

				// An already discovered character gets the plain result cell, and only its score
				// grows.
				GameObject THE_CELLULE = Instantiate (CELLULE_RESULT, transform.position, Quaternion.identity);
				THE_CELLULE.transform.SetParent (Results.transform, false);

				GameObject INFO_PLAYER = Instantiate (LIBRARY.GetComponent<Script_Character_Library> ().CHARACTER [ID].UI_CHARACTER, new Vector3 (0, 0, 0), Quaternion.identity);
				INFO_PLAYER.transform.SetParent (THE_CELLULE.transform, false);

				THE_CELLULE.transform.GetChild (1).GetComponent<Text> ().text = "x" + INGAME.GetComponent<Script_Characters_In_Game> ().CHARACTERS [ID];

				LIBRARY.GetComponent<Script_Character_Library> ().CHARACTER [ID].SCORE += INGAME.GetComponent<Script_Characters_In_Game> ().CHARACTERS [ID];

				ID++;

				GameObject Target_Saving = GameObject.Find ("SCRIPT_SAVING");
				Target_Saving.GetComponent<Script_Saving> ().Saving ();
			}
		}
		Debug.Log("IDv2: " + ID);
	}
}
