using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
#if UNITY_ADS
using UnityEngine.Advertisements;
#endif

public class Script_tools : MonoBehaviour
{
    GameObject LIBRARY;
    GameObject GRP_BALLS;
    GameObject UI;
    GameObject SCORE;
    int LIMIT;

    void Start()
    {
        LIBRARY = GameObject.Find ("SCRIPT_LIBRARY");
        SCORE   = GameObject.Find ("SCRIPT_SCORE");

        GRP_BALLS = GameObject.Find("GRP_BALLS");
    }

    void Update()
    {
        
    }

    public void DestroyGameObject() 
    {
		Destroy(gameObject);
	}
    public void DestroyGameObjectFromParent() 
    {
		Destroy(transform.parent.gameObject);
	}
    public void HIDE_GameObject_parent()
    {
        transform.parent.gameObject.SetActive(false);
    }  
    
    public void HIDE_GameObject()
    {
        transform.gameObject.SetActive(false);
    }

    public void LEVEL_COMPLETED() 
    {
     StartCoroutine(LEVElCOMPLETED());

	}

    public void CLICK_OFF()
    {
        LIBRARY.GetComponent<Script_Options>().CLICK_ON = false;
    }

    public void CLICK_ON()
    {
        LIBRARY.GetComponent<Script_Options>().CLICK_ON = true;
    }

    System.Collections.IEnumerator LEVElCOMPLETED() 
    {

        SceneManager.UnloadSceneAsync(1);
        yield return new WaitForSeconds (1);
        SceneManager.LoadSceneAsync(1);
        yield return new WaitForSeconds (1);
        Destroy(transform.parent.gameObject);

	}

    // FUNCTIONS ====================================



    public void PLAY_JAR_SHOW_BALL() 
    {
        transform.parent.GetComponent<Script_Jar_Random>().SHOW_BALL();
        // PLAY POINT
        AudioSource.PlayClipAtPoint(LIBRARY.GetComponent<Script_AUDIO>().FOR_GAME[0].AUDIO, this.transform.position, 1);
        
    }

    public void BALL_INSTANTIATE() 
    {
        if(transform.GetComponent<Sript_Jar_Identity>().ID == 1)
        // RANDOM BALL INSTANTIATE
        {
            LIMIT = SCORE.GetComponent<Script_Points>().LEVEL_GAME;

            if(LIMIT>SCORE.GetComponent<Script_Points>().NB_FLUBBERS)
            {
                LIMIT = SCORE.GetComponent<Script_Points>().NB_FLUBBERS;
            }

            int rand            = UnityEngine.Random.Range (0,LIMIT);
            GameObject INSTANCE;

            INSTANCE = Instantiate(LIBRARY.GetComponent<Script_Character_Library>().CHARACTER[rand].GAME_CHARACTER, new Vector3(transform.position.x, -0.2f, transform.position.z), Quaternion.identity);
            INSTANCE.transform.rotation    = Quaternion.Euler(0, 0, -100);
            INSTANCE.transform.parent      = this.transform.parent;
            INSTANCE.transform.localScale  = new Vector3(1.3f, 1.3f, 1.3f);

            INSTANCE.GetComponent<Script_Character_Motion>().ID = rand ;
        }

    }

    public void BALL_DESTROY() 
    {
    foreach (Transform child in GRP_BALLS.transform) 
    {
        Destroy(child.gameObject);
	}
    }

    public void SHOW_BUTTON_DISCOVERING()
    {
        UI =  GameObject.Find ("Canvas_UI");
        UI.GetComponent<Script_UI>().SOW_BUTTON_SHOW_BALLS();

        GameObject SCRIPT_ADS = GameObject.Find("SCRIPT_ADS");
        if(SCRIPT_ADS.GetComponent<Script_Admob_Banner>().stop)
        {
            SCRIPT_ADS.GetComponent<Script_Admob_Banner>().RequestBanner();
        }

    }

    public void ANIMATION_JAR() 
    {
        Debug.Log("Jar_ANIMATION");
        transform.parent.parent.parent.GetComponent<Script_Jar_Random>().ACTIVE_JAR();
        Debug.Log("Jar_ANIMATION");
    }

    

    public void UPDATE_LEVEL() 
    {
    
    GameObject SCRIPT_SCORE     = GameObject.Find ("SCRIPT_SCORE");
    GameObject SCRIPT_ADS       = GameObject.Find ("SCRIPT_ADS");
    UI =  GameObject.Find ("Canvas_UI");
        if(SCRIPT_SCORE.GetComponent<Script_Points>().POINTS == SCRIPT_SCORE.GetComponent<Script_Points>().POINTS_LIMIT)
        {
            Debug.Log("NEXT LEVEL TOOL");
            UI.GetComponent<Script_UI>().OPEN_DISCOVERY();
            SCRIPT_SCORE.GetComponent<Script_Points>().UPDATE_LEVEL();
            SCRIPT_ADS.GetComponent<Script_Unity_Ads>().SHOW_ADS_FROM_LEVEL();

            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                Debug.Log("Error. Check internet connection!");
            }

            else
            {
                // JOKER FROM 3
                if(SCRIPT_SCORE.GetComponent<Script_Points>().LEVEL_GAME >= 3)
                {
                    UI.GetComponent<Script_UI>().JOKER.gameObject.SetActive(true);
                    UI.GetComponent<Script_UI>().JOKER.GetComponent<UnityEngine.UI.Button>().enabled = false;
                    UI.GetComponent<Script_UI>().JOKER.transform.GetComponent<UnityEngine.UI.Image>().color = new Color32(255,0,122,60);
                }

                // RATE FROM 5
                GameObject SCRIPT_RATE       = GameObject.Find ("SCRIPT_RATE");
                if(SCRIPT_SCORE.GetComponent<Script_Points>().LEVEL_GAME >= 5 && SCRIPT_RATE.GetComponent<Script_Rate>().ID == 0)
                {
                    Debug.Log("SHOW RATE");
                    UI.GetComponent<Script_UI>().SHOW_RATE();
                }
            }
            
        }
    }
    
}
