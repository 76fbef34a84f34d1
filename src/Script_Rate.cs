/*
 * Opens ANDROID_LINK; the rate button sets ID to 1 once the player accepts.
 */
using UnityEngine;

public class Script_Rate : MonoBehaviour {
	public int ID;
	public string IOS_LINK;
	public string ANDROID_LINK;

	public void OPEN_URL(){
		Application.OpenURL(ANDROID_LINK);
	}
}
