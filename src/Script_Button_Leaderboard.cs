/*
 * Button handler that plays the UI click, then asks Script_Leaderboard_IOS on the leaderboard
 * object to show its leaderboard; Start finds both objects by name.
 */
using UnityEngine;

public class Script_Button_Leaderboard : MonoBehaviour {
	
	GameObject LEADERBOARD;
	GameObject LIBRARY;

	void Start () {
		LEADERBOARD = GameObject.Find ("SCRIPT_LEADERBOARD");
		LIBRARY = GameObject.Find ("SCRIPT_LIBRARY");
	}

	public void OPEN_GAME_CENTER(){
		LIBRARY.GetComponent<Script_AUDIO> ().PLAY_UI_CLICK ();
		LEADERBOARD.GetComponent<Script_Leaderboard_IOS> ().SHOW_LEADERBOARD ();
	}
}
