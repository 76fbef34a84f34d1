using UnityEngine;
using GoogleMobileAds.Api;

public class Script_Admob : MonoBehaviour {

	//ADMOB ADS ID TEST
	public string ID;

	// Use this for initialization
	void Start () {
		MobileAds.Initialize (ID);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
