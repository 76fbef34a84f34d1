using UnityEngine;
using GoogleMobileAds.Api;

public class Script_Admob_Banner : MonoBehaviour {

	BannerView bannerView;

	GameObject ADSFACEBOOK;

	//BANNER ADS ID
	public string ID_IOS;
	public string ID_ANDROID;

	public float TIMER;
	public bool stop;

	void Start () {
		ADSFACEBOOK = GameObject.Find ("SCRIPT_FACEBOOK");

		RequestBanner ();
	}

	// Update is called once per frame
	void Update () {
		// Counts up to 30 seconds after each request, then clamps and sets stop.
		if (TIMER < 30f) {
			TIMER += Time.deltaTime;
		} else if (TIMER > 30f && stop == false) {
			TIMER = 30f;
			stop = true;
		}
	}

	public void RequestBanner()
	{
		#if UNITY_IOS
		string adUnitId = ID_IOS;
		#else
		string adUnitId = ID_ANDROID;
		#endif

		// Create a 320x50 banner at the bottom of the screen.
		bannerView = new BannerView (adUnitId, AdSize.Banner, AdPosition.Bottom);
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder ().Build();
		// Load the banner with the request.
		bannerView.LoadAd (request);

		Debug.Log ("PLAYING BANNER ADS");
		ADSFACEBOOK.GetComponent<Script_Facebook> ().Event_ADS_BANNER ();
		// Resetting here starts a new 30-second window for each banner request.
		TIMER = 0;
		stop = false;

	}

}
