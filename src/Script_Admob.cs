using UnityEngine;
using GoogleMobileAds.Api;

public class Script_Admob : MonoBehaviour {

	//ADMOB ADS ID TEST
	public string ID;

	// Use this for initialization
	void Start () {
		// The string is passed as given to MobileAds.Initialize.
		string appId = ID;

		MobileAds.Initialize (appId);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
