/*
 * Runs the second-chance panel. Two fill methods write its localized texts, with SECONDCHANCE or
 * JOKER as the title; the JOKER path also raises POINT_ADS_ICON. WATCH_ADS shows a rewarded ad
 * through Script_Unity_Ads. DONT_WANT either just closes the panel or ends the game: it saves,
 * plays the end sounds and camera shake, sends analytics, resets the score fields and counts, then
 * reloads scene 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Script_Second_Chance : MonoBehaviour {

	GameObject LIBRARY;
	GameObject SCORE;
	GameObject SAVING;
	GameObject CAM;
	GameObject FACEBOOK;
	GameObject ADS;
	GameObject LANGUAGE;

	/// <summary>
	/// Caches the shared objects used by the button handlers.
	/// </summary>
	void Start () {
		ADS = GameObject.Find ("SCRIPT_ADS");

		LIBRARY = GameObject.Find ("SCRIPT_LIBRARY");
		SCORE = GameObject.Find ("SCRIPT_SCORE");
		SAVING = GameObject.Find ("SCRIPT_SAVING");
		CAM = GameObject.FindGameObjectWithTag ("MainCamera");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void INFO_FROM_CHARACTER(){ //Call SCRIPT_CHARACTER_IN_GAME
		LANGUAGE = GameObject.Find ("SCRIPT_LANGUAGE");

		// The panel's texts sit at fixed child paths: title at 1/1, watch button label under 1/2,
		// decline label under 1/3.
		transform.GetChild (1).GetChild (1).GetComponent<Text> ().text = "" + LANGUAGE.GetComponent<Script_Languages> ().SECONDCHANCE [LANGUAGE.GetComponent<Script_Languages> ().LANGUE];
		transform.GetChild (1).GetChild(2).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = "" + LANGUAGE.GetComponent<Script_Languages> ().WATCHVIDEO [LANGUAGE.GetComponent<Script_Languages> ().LANGUE];
		transform.GetChild (1).GetChild(3).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = "" + LANGUAGE.GetComponent<Script_Languages> ().DONTWANT [LANGUAGE.GetComponent<Script_Languages> ().LANGUE];
	}

	public void INFO_FROM_BUTTON(){
		LANGUAGE = GameObject.Find ("SCRIPT_LANGUAGE");

		transform.GetChild (1).GetChild (1).GetComponent<Text> ().text = "" + LANGUAGE.GetComponent<Script_Languages> ().JOKER [LANGUAGE.GetComponent<Script_Languages> ().LANGUE];
		transform.GetChild (1).GetChild(2).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = "" + LANGUAGE.GetComponent<Script_Languages> ().WATCHVIDEO [LANGUAGE.GetComponent<Script_Languages> ().LANGUE];
		transform.GetChild (1).GetChild(3).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = "" + LANGUAGE.GetComponent<Script_Languages> ().DONTWANT [LANGUAGE.GetComponent<Script_Languages> ().LANGUE];

		SCORE = GameObject.Find ("SCRIPT_SCORE");
		// From 0 this makes 1, so declining a panel opened here only closes it; opened through
		// INFO_FROM_CHARACTER with the counter at 0, declining ends the game.
		SCORE.GetComponent<Script_Points> ().POINT_ADS_ICON++;
	}

	public void WATCH_ADS(){
		//Unity Ads
		ADS.GetComponent<Script_Unity_Ads> ().ShowRewardedAd_REWARD ();
	}

	public void DONT_WANT(){

		// Any value other than exactly 1 takes the game-over path.
		if (SCORE.GetComponent<Script_Points> ().POINT_ADS_ICON == 1) {
			//2Chance will disable
			SCORE.GetComponent<Script_Points> ().POINT_ADS_ICON = 0;
			// Resetting to 0 lets the next button-opened panel count 1 again.
			transform.gameObject.SetActive(false);
			LIBRARY.GetComponent<Script_Options> ().CLICK_ON = true;

		} else {
			Debug.Log ("GAME OVER");

			//SAVING
			SAVING.GetComponent<Script_Saving> ().Saving ();
			// Clicks are turned back on in both branches.
			LIBRARY.GetComponent<Script_Options>().CLICK_ON = true;

			//UI CLICK
			AudioSource.PlayClipAtPoint (LIBRARY.GetComponent<Script_AUDIO> ().FOR_GAME [2].AUDIO, transform.position, 1f);

			//SHAKING
			FACEBOOK = GameObject.Find("SCRIPT_FACEBOOK");
			// Three analytics events record the end and the replay.
			FACEBOOK.GetComponent<Script_Facebook>().Event_Game_End();
			FACEBOOK.GetComponent<Script_Facebook>().game_end_levels();
			FACEBOOK.GetComponent<Script_Facebook>().Event_Game_Replay ();
			CAM.GetComponent<Animator> ().SetTrigger ("SHAKING");
			LIBRARY.GetComponent<Script_AUDIO> ().PLAY_UI_CLICK ();

			//END GAME
			SCORE.GetComponent<Script_Points>().UPDATE_SLIDER_END_GAME ();
			// POINTS is zeroed only after UPDATE_SLIDER_END_GAME has run with the round's values
			// still set.
			SCORE.GetComponent<Script_Points> ().POINTS = 0;
			SCORE.GetComponent<Script_Points> ().SEPARATION_NUMBER_FOLLOW = 0;
			SCORE.GetComponent<Script_Points> ().POINT_ADS_ICON = 0;

			//RETURN TO BASE
			GameObject CHARACTERS = GameObject.Find ("SCRIPT_IN_GAME");
			// Clearing the counts leaves the next game with an empty tally.
			for (int i = 0; i < CHARACTERS.GetComponent<Script_Characters_In_Game> ().CHARACTERS.Length; i++) {
				CHARACTERS.GetComponent<Script_Characters_In_Game> ().CHARACTERS [i] = 0;
			}
			// The default single mode replaces every loaded scene with build index 1.
			SceneManager.LoadSceneAsync (1);
		}
	}
}
