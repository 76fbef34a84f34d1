using UnityEngine;
using UnityEngine.UI;

public class Script_Button_Sound : MonoBehaviour {

	GameObject LIBRARY;

	// Use this for initialization
	void Start () {
		LIBRARY = GameObject.Find ("SCRIPT_LIBRARY");
		// Sets the icon alpha from the saved option but does not set AudioListener.volume.
		if (LIBRARY.GetComponent<Script_Options> ().AUDIO == false) {
			transform.GetChild(0).GetComponent<Image>().color = new Color32(255,255,255,60);
			LIBRARY.GetComponent<Script_Options> ().AUDIO = false;

		} else {
			transform.GetChild(0).GetComponent<Image>().color = new Color32(255,255,255,255);
			LIBRARY.GetComponent<Script_Options> ().AUDIO = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void TURN_SOUND(){
		// The toggle reads the live volume, not the saved AUDIO flag, so the two can differ after
		// a fresh start.
		if (AudioListener.volume == 0) {
			AudioListener.volume = 1;
			transform.GetChild(0).GetComponent<Image>().color = new Color32(255,255,255,255);
			LIBRARY.GetComponent<Script_Options> ().AUDIO = true;
			
		} else
		{
			AudioListener.volume = 0;
			transform.GetChild(0).GetComponent<Image>().color = new Color32(255,255,255,60);
			LIBRARY.GetComponent<Script_Options> ().AUDIO = false;
		}
	}
}
