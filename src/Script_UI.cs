using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
#if UNITY_ADS
using UnityEngine.Advertisements;
#endif


public class Script_UI : MonoBehaviour
{
    GameObject LIBRARY;
    GameObject LANGUE;
    GameObject SCORE;
    GameObject MONEY;
    GameObject LANGUAGE;
    public GameObject TUTO;
    public GameObject THUMB;
    public GameObject NEXT_LEVEL;
    public GameObject BUTTON_SHOW_BALLS;
    public GameObject CATALOGUE;
    public GameObject DISCOVERY;
    public GameObject SECOND_CHANCE;
    public GameObject JOKER;
    public GameObject RATE;

    // FIRST_TIME_GAME
    int STEP_FIRST_TIME;

    void Start()
    {

        SCORE   = GameObject.Find ("SCRIPT_SCORE");

        if(!SCORE.GetComponent<Script_Points>().FIRST_TIME)
        {
            OPEN_FIRST_TIME_PLAYED_STEP_000();
        }
        else
        {
            START_GAME();
        }

        
    }    

    public void SOW_BUTTON_SHOW_BALLS()
    {
    BUTTON_SHOW_BALLS.gameObject.SetActive(true);
    }  

    void Update() 
    {

        if(!SCORE.GetComponent<Script_Points>().FIRST_TIME)
        if(Input.GetMouseButtonDown(0))
        {
            if(STEP_FIRST_TIME == 0)
            {
                OPEN_FIRST_TIME_PLAYED_STEP_001();
                STEP_FIRST_TIME++;
            }
            else if(STEP_FIRST_TIME == 1)
            {
                OPEN_FIRST_TIME_PLAYED_STEP_002();
                STEP_FIRST_TIME++;
            }  
        }


    }

    // FIRST_TIME

    public void OPEN_FIRST_TIME_PLAYED_STEP_000()
    {
    //// DESACTIVE FIRST
    transform.GetChild(1).gameObject.SetActive(false);
    transform.GetChild(2).gameObject.SetActive(false);
    transform.GetChild(3).gameObject.SetActive(false);
    transform.GetChild(5).gameObject.SetActive(false);
    transform.GetChild(8).gameObject.SetActive(false);

    //// BOARD FIRST TIME GAME
    GameObject GRP_FIRST        = GameObject.Find ("GRP_FIRST_TIME_IN_GAME");


    LIBRARY = GameObject.Find ("SCRIPT_LIBRARY");

    //AutoCash INSTANCIATE
    GameObject INSTANCE;

    INSTANCE = Instantiate(LIBRARY.GetComponent<Script_Library_Instances>().START_GAME[0], new Vector3(0, 404, 0), Quaternion.identity);
    INSTANCE.transform.SetParent(GRP_FIRST.transform, false);
    INSTANCE.GetComponent<Animator>().SetTrigger("SAD");

    //FIRST_BOARD INSTANCIATE
    GameObject INSTANCE2;

    INSTANCE2 = Instantiate(LIBRARY.GetComponent<Script_Library_Instances>().START_GAME[1], new Vector3(0, 0, 0), Quaternion.identity);
    INSTANCE2.transform.SetParent(GRP_FIRST.transform, false);
    
    LANGUE = GameObject.Find ("SCRIPT_LANGUAGE");
    INSTANCE2.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text          = "" + LANGUE.GetComponent<Script_Languages>().TITLE[LANGUE.GetComponent<Script_Languages>().LANGUE];

    // PLAY SOUND
    AudioSource.PlayClipAtPoint(LIBRARY.GetComponent<Script_AUDIO>().FOR_GAME[0].AUDIO, this.transform.position, 1);
        

    }

    public void OPEN_FIRST_TIME_PLAYED_STEP_001()
    {
    //// BOARD FIRST TIME GAME
    GameObject GRP_FIRST        = GameObject.Find ("GRP_FIRST_TIME_IN_GAME");


    LIBRARY = GameObject.Find ("SCRIPT_LIBRARY");

   
    //FIRST_BOARD INSTANCIATE
    GameObject INSTANCE2;

    INSTANCE2 = Instantiate(LIBRARY.GetComponent<Script_Library_Instances>().START_GAME[1], new Vector3(0, -180, 0), Quaternion.identity);
    INSTANCE2.transform.SetParent(GRP_FIRST.transform, false);
    
    LANGUE = GameObject.Find ("SCRIPT_LANGUAGE");
    INSTANCE2.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text          = "" + LANGUE.GetComponent<Script_Languages>().DESCRIPTION[LANGUE.GetComponent<Script_Languages>().LANGUE];

    // PLAY SOUND
    AudioSource.PlayClipAtPoint(LIBRARY.GetComponent<Script_AUDIO>().FOR_GAME[0].AUDIO, this.transform.position, 1);
   
    }

    public void OPEN_FIRST_TIME_PLAYED_STEP_002()
    {
    //// BOARD FIRST TIME GAME
    GameObject GRP_FIRST        = GameObject.Find ("GRP_FIRST_TIME_IN_GAME");


    LIBRARY = GameObject.Find ("SCRIPT_LIBRARY");

   
    //FIRST_BOARD INSTANCIATE
    GameObject INSTANCE2;

    INSTANCE2 = Instantiate(LIBRARY.GetComponent<Script_Library_Instances>().START_GAME[2], new Vector3(0, -544, 0), Quaternion.identity);
    INSTANCE2.transform.SetParent(GRP_FIRST.transform, false);
    
    GameObject LANGUE = GameObject.Find ("SCRIPT_LANGUAGE");
    INSTANCE2.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text          = "" + LANGUE.GetComponent<Script_Languages>().BUTTON[LANGUE.GetComponent<Script_Languages>().LANGUE];
    
    INSTANCE2.GetComponent<Button>().onClick.AddListener(OPEN_FIRST_TIME_PLAYED_STEP_003);

    // PLAY SOUND
    AudioSource.PlayClipAtPoint(LIBRARY.GetComponent<Script_AUDIO>().FOR_GAME[0].AUDIO, this.transform.position, 1);
   
    }

    public void OPEN_FIRST_TIME_PLAYED_STEP_003()
    {
        // DESTROY GROUP 
        GameObject GRP_FIRST        = GameObject.Find ("GRP_FIRST_TIME_IN_GAME");
        Destroy(GRP_FIRST.gameObject);

        START_GAME();


        // PLAY SOUND
        AudioSource.PlayClipAtPoint(LIBRARY.GetComponent<Script_AUDIO>().FOR_GAME[0].AUDIO, this.transform.position, 1);
    }

    //// START GAME

    public void START_GAME()
    {
        transform.GetChild(1).gameObject.SetActive(true);
        transform.GetChild(2).gameObject.SetActive(true);
        transform.GetChild(3).gameObject.SetActive(true);
        transform.GetChild(5).gameObject.SetActive(true);
        transform.GetChild(8).gameObject.SetActive(true);

        // AUTOCASH DESACTIVE
        transform.GetChild(8).GetChild(2).gameObject.SetActive(false);

        //SCORE ===========================
        SCORE   = GameObject.Find ("SCRIPT_SCORE");
        SCORE.GetComponent<Script_Points>().START_UI();

        //////////// CLEAR INSTANCIATE
        SCORE.GetComponent<Script_Points>().CLEAR_SEPARATION_SLIDER();
        SCORE.GetComponent<Script_Points>().UPDATE_SEPARATION_SLIDER();


        // MONEY ===========================
        MONEY   = GameObject.Find ("SCRIPT_MONEY"); 
        MONEY.GetComponent<Script_Money>().UPDATE_VALUE();

        //TUTO
        TUTO.gameObject.SetActive(true);

        //////////// THEMES
        LIBRARY = GameObject.Find ("SCRIPT_LIBRARY");
        LIBRARY.GetComponent<Script_Library_Themes>().CHANGE_COLOR();

        //FIND GENERATOR
        GameObject SCRIPT_GENERATOR     = GameObject.Find ("SCRIPT_GENERATOR");
        SCRIPT_GENERATOR.GetComponent<Script_Generator>().MYGENERATOR(); 
    }


    // FUNCTIONS ===============================================================
    public void OPEN_CATALOGUE() 
    {
        CATALOGUE.gameObject.SetActive(true);
        CATALOGUE.GetComponent<Script_Catalogue>().OPEN_CATALOGUE();

        // PLAY SOUND
        AudioSource.PlayClipAtPoint(LIBRARY.GetComponent<Script_AUDIO>().FOR_GAME[0].AUDIO, this.transform.position, 1);
        
    }

    public void OPEN_DISCOVERY() 
    {
        Debug.Log("OPEN_DISCOVERY");
        DISCOVERY.gameObject.SetActive(true);
        DISCOVERY.GetComponent<Script_Discovery>().ID=0;
        DISCOVERY.GetComponent<Script_Discovery>().NEXT_RESULT();

        // PLAY SOUND
        AudioSource.PlayClipAtPoint(LIBRARY.GetComponent<Script_AUDIO>().FOR_GAME[0].AUDIO, this.transform.position, 1);
        
    }

    public void OPEN_NEXT_LEVEl() 
    {
        LANGUAGE = GameObject.Find ("SCRIPT_LANGUAGE");
        NEXT_LEVEL.gameObject.SetActive(true);
        NEXT_LEVEL.transform.GetChild(0).GetChild(0).GetComponent<Animator>().SetTrigger("HAPPY");
        NEXT_LEVEL.transform.GetChild(0).GetChild(1).GetComponent<Text>().text          = "" + LANGUAGE.GetComponent<Script_Languages>().NEXT_LEVEL[LANGUAGE.GetComponent<Script_Languages>().LANGUE];
        
    }

    public void OPEN_JOKER() 
    {
        LIBRARY.GetComponent<Script_Options>().CLICK_ON = false;
        SECOND_CHANCE.gameObject.SetActive(true);
        SECOND_CHANCE.GetComponent<Script_Second_Chance>().INFO_FROM_BUTTON();
    }

    public void SHOW_RATE()
    {
        LANGUAGE = GameObject.Find ("SCRIPT_LANGUAGE");
        RATE.gameObject.SetActive(true);
        RATE.transform.GetChild(1).GetChild(0).GetComponent<Text>().text          = "" + LANGUAGE.GetComponent<Script_Languages>().RATE[LANGUAGE.GetComponent<Script_Languages>().LANGUE];
        LIBRARY.GetComponent<Script_Options>().CLICK_ON = false;
    }
    
    public void HIDE_RATE()
    {
        RATE.gameObject.SetActive(false);
    }


}
