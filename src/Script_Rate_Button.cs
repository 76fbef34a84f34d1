/*
 * Handles the rate prompt. YES opens the store link, sets Script_Rate.ID to 1, hides the prompt,
 * sends an analytics event and saves. NO only hides the prompt and sends its own event. All
 * targets are found by name on each click.
 */
using UnityEngine;

public class Script_Rate_Button : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	public void YES(){
		GameObject Target_Rate = GameObject.Find("SCRIPT_RATE");
		Target_Rate.GetComponent<Script_Rate>().OPEN_URL();
		Target_Rate.GetComponent<Script_Rate>().ID = 1;

		GameObject UI = GameObject.Find ("Canvas_UI");
		UI.GetComponent<Script_UI> ().HIDE_RATE ();

		GameObject Target_Facebook = GameObject.Find("SCRIPT_FACEBOOK");
		Target_Facebook.GetComponent<Script_Facebook>().Event_RATE_YES();

		GameObject Target_Saving = GameObject.Find("SCRIPT_SAVING");
		Target_Saving.GetComponent<Script_Saving> ().Saving ();
	}

	public void NO(){
		GameObject UI = GameObject.Find ("Canvas_UI");
		UI.GetComponent<Script_UI> ().HIDE_RATE ();

		GameObject Target_Facebook = GameObject.Find("SCRIPT_FACEBOOK");
		Target_Facebook.GetComponent<Script_Facebook>().Event_RATE_NO();
	}
}
