/*
 * Button handlers that open a social profile only when Application.internetReachability reports
 * some network; with none they only log.
 */
using UnityEngine;

public class Script_Button_Social_Network : MonoBehaviour {

	public void BUTTON_INSTAGRAM(){
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			Debug.Log ("No Internet");
		} else {
			Debug.Log ("Internet connexion");
			Application.OpenURL ("https://www.instagram.com/example_studio/");
		}
	}

	public void BUTTON_FACEBOOK(){
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			Debug.Log ("No Internet");
		} else {
			Debug.Log ("Internet connexion");
			Application.OpenURL ("fb://profile/YOUR_FACEBOOK_PAGE_ID");
		}
	}
}
