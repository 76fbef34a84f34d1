using UnityEngine;
using UnityEngine.Advertisements;

public class Script_Unity_Ads : MonoBehaviour
{
    GameObject FACEBOOK;
    public string GAMEID_IOS;   
    public string GAMEID_ANDROID;
    public string Reward_VIDEO;
    public string Interstitial_VIDEO;
    public int INTERSTITIAL_NUMBER_BUTTON;
    public int INTERSTITIAL_NUMBER_PLAYER_LEVEL;

    public void Start() 
    {
        #if UNITY_IOS
        string GAME_ID = GAMEID_IOS;
        #else
        string GAME_ID = GAMEID_ANDROID;
        #endif

        if (Advertisement.isSupported) 
        {
            Advertisement.Initialize(GAME_ID, true);
            Debug.Log(GAME_ID);
        }
    }

    // BUTTON MONEY AUTOCASH
    public void ShowRewardedAd_AUTO_CASH()
    {
    if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult_AUTO_CASH };
            Advertisement.Show(Reward_VIDEO, options);
        }
    }

    private void HandleShowResult_AUTO_CASH(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

    // BUTTON REWARD
    public void ShowRewardedAd_REWARD()
    {
    if (Advertisement.IsReady("rewardedVideo"))
        {
        
            var options = new ShowOptions { resultCallback = HandleShowResult_REWARD };
            Advertisement.Show(Reward_VIDEO, options);
            Debug.Log("SHOWING_AD");

            // FACEBOOK INFO
            FACEBOOK =  GameObject.Find ("SCRIPT_FACEBOOK");
            FACEBOOK.GetComponent<Script_Facebook>().Event_ADS_VIDEO();
        }
        else
        {
        Debug.Log("NOT_SHOWING_AD");
        }
    }


    private void HandleShowResult_REWARD(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");

                GameObject UI     = GameObject.Find ("Canvas_UI");
                GameObject SCORE  = GameObject.Find ("SCRIPT_SCORE");

                // HIDE SECOND CHANCE
                UI.GetComponent<Script_UI>().SECOND_CHANCE.gameObject.SetActive(false);

                // HIDE JOKER
                if(SCORE.GetComponent<Script_Points>().POINT_ADS_ICON == 1)
                {
                    UI.GetComponent<Script_UI>().JOKER.gameObject.SetActive(false);
                    SCORE.GetComponent<Script_Points>().POINT_ADS_ICON = 0;

                    GameObject GRP_BASE = GameObject.Find("GRP_BASE");
                    GRP_BASE.transform.GetChild(0).GetComponent<Script_Jar_Random>().SHOW_EMPTY_BOX();
                }

                GameObject LIBRARY = GameObject.Find ("SCRIPT_LIBRARY");
                LIBRARY.GetComponent<Script_Options>().CLICK_ON = true;


                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

    // BUTTON ADS
    public void ShowRewardedAd_ADS()
    {
    if (Advertisement.IsReady(Interstitial_VIDEO))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult_ADS };
            Advertisement.Show(Interstitial_VIDEO, options);


            // FACEBOOK INFO
            FACEBOOK =  GameObject.Find ("SCRIPT_FACEBOOK");
            FACEBOOK.GetComponent<Script_Facebook>().Event_ADS_INTERSTITIAL();            

        }
    }
        private void HandleShowResult_ADS(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }


    // FUNCTIONS ===============================================================
    
    public void SHOW_ADS_FROM_BUTTON() 
    {
        if(INTERSTITIAL_NUMBER_BUTTON<3)
        {
            INTERSTITIAL_NUMBER_BUTTON++;
        }
        else if (INTERSTITIAL_NUMBER_BUTTON==3)
        {
           ShowRewardedAd_ADS();
           INTERSTITIAL_NUMBER_BUTTON = 0;
        }
        
    }

    public void SHOW_ADS_FROM_LEVEL() 
    {
        if(INTERSTITIAL_NUMBER_PLAYER_LEVEL<3)
        {
            INTERSTITIAL_NUMBER_PLAYER_LEVEL++;
        }
        else if (INTERSTITIAL_NUMBER_PLAYER_LEVEL==3)
        {
           ShowRewardedAd_ADS();
           INTERSTITIAL_NUMBER_PLAYER_LEVEL = 0;
        }
        
    }
    

}
