/*
 * Initializes the Facebook SDK and reports app activation. It exposes one public method per
 * analytics event, each of which writes a debug line and sends a named event through
 * FB.LogAppEvent. Mine holds the most recently started instance as a static handle. Three events
 * append a Script_Points counter to the name, so they rely on SCORE being found in Start.
 */
using UnityEngine;
using Facebook.Unity;
public class Script_Facebook : MonoBehaviour
{
    GameObject SCORE;
    public static Script_Facebook Mine;
    // Start is called before the first frame update
    public void Start()
    {
        Mine = this;
        SCORE = GameObject.Find("SCRIPT_SCORE");

        // ActivateApp is sent only once the SDK is ready: directly if it is already initialized,
        // otherwise from the FB.Init completion callback.
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
        }

        else
        {
            FB.Init(delegate()
            {
                FB.ActivateApp();
            }
        );
    }


    }


    public void Event_Game_Start()
    {
        Debug.Log("FACEBOOK: GAME_STARTED");
        // Event names are sent exactly as written, and their case differs between methods, for
        // example game_start versus GAME_REPLAY.
        FB.LogAppEvent(
            "game_start"
        );
    }

    public void Event_Game_End()
    {
        Debug.Log("FACEBOOK: GAME_END");
        FB.LogAppEvent(
            "game_end"
        );
    }

    public void Event_Game_Replay()
    {
        Debug.Log("FACEBOOK: GAME_REPLAY");
        FB.LogAppEvent(
            "GAME_REPLAY"
        );
    }

    public void Event_ADS_BANNER()
    {
        Debug.Log("FACEBOOK: ADS_BANNER");
        FB.LogAppEvent(
            "ADS_BANNER"
        );
    }


    public void Event_ADS_INTERSTITIAL()
    {
        Debug.Log("FACEBOOK: ADS_INTERSTITIAL");
        FB.LogAppEvent(
            "ADS_INTERSTITIAL"
        );
    }

    public void Event_ADS_VIDEO()
    {
        Debug.Log("FACEBOOK: ADS_VIDEO");
        FB.LogAppEvent(
            "ADS_VIDEO"
        );
    }

    public void Event_BUTTON_LEADERBOARD()
    {
        Debug.Log("FACEBOOK: BUTTON_LEADERBOARD");
        FB.LogAppEvent(
            "BUTTON_LEADERBOARD"
        );
    }

    public void Event_PLAYER_LEVEL()
    {
        Debug.Log("FACEBOOK: PLAYER_LEVEL");
        // The level is joined onto the name rather than sent as a parameter. With LEVEL_GAME at 5
        // the event is called PLAYER_LEVEL5, so each level logs as a separate event.
        FB.LogAppEvent(
            "PLAYER_LEVEL"+ SCORE.GetComponent<Script_Points>().LEVEL_GAME
        );
    }

    public void game_end_levels()
    {
        Debug.Log("FACEBOOK: game_end_levels");
        FB.LogAppEvent(
            "game_end_levels"
        );
    }

    public void Event_TOTAL_FLUBBER()
    {
        Debug.Log("FACEBOOK: Event_TOTAL_FLUBBER");
        // Same pattern: with TOTAL_FLUBBERS at 12, the event is named TOTAL_FLUBBER12.
        FB.LogAppEvent(
            "TOTAL_FLUBBER"+ SCORE.GetComponent<Script_Points>().TOTAL_FLUBBERS
        );
    }

    public void Event_FLUBBER_DISCOVERED()
    {
        Debug.Log("FACEBOOK: Event_FLUBBER_DISCOVERED");
        FB.LogAppEvent(
            "FLUBBER_DISCOVERED"+ SCORE.GetComponent<Script_Points>().NB_FLUBBERS_DISCOVERED
        );
    }

    public void Event_RATE_YES()
    {
        Debug.Log("FACEBOOK: Event_RATE_YES");
        FB.LogAppEvent(
            "RATE_YES"
        );
    }
    public void Event_RATE_NO()
    {
        Debug.Log("FACEBOOK: Event_RATE_NO");
        FB.LogAppEvent(
            "RATE_NO"
        );
    }

    public void Event_OPEN_BOX()
    {
        Debug.Log("FACEBOOK: Event_OPEN_BOX");
        FB.LogAppEvent(
            "BOX"
        );
    }

    public void Event_FLUBBERS()
    {
        Debug.Log("FACEBOOK: Event_FLUBBERS");
        FB.LogAppEvent(
            "FLUBBERS"
        );
    }

}
