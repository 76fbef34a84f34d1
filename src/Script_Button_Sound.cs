using UnityEngine;
using UnityEngine.UI;

public class Script_Button_Sound : MonoBehaviour {

	GameObject LIBRARY;

	// Use this for initialization
	void Start () {
		LIBRARY = GameObject.Find ("SCRIPT_LIBRARY");
		// Sets the icon alpha and AudioListener.volume from the saved option.
		if (LIBRARY.GetComponent<Script_Options> ().AUDIO == false) {
			AudioListener.volume = 0;
			transform.GetChild(0).GetComponent<Image>().color = new Color32(255,255,255,60);
			LIBRARY.GetComponent<Script_Options> ().AUDIO = false;

		} else {
			AudioListener.volume = 1;
			transform.GetChild(0).GetComponent<Image>().color = new Color32(255,255,255,255);
			LIBRARY.GetComponent<Script_Options> ().AUDIO = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void TURN_SOUND(){
		// The toggle reads the live volume, which Start set from the saved AUDIO flag.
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
