/*
 * Loads the scene with build index SCENE on top of the open ones, or unloads it, and plays the
 * shared UI click from the library object found in Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Button_Scene : MonoBehaviour {

	public int SCENE;

	GameObject LIBRARY;

	// Use this for initialization
	void Start () {
		LIBRARY = GameObject.Find ("SCRIPT_LIBRARY");
	}

	// Update is called once per frame
	void Update () {
		
	}

	public void OPEN_SCENE(){
		SceneManager.LoadSceneAsync (SCENE, LoadSceneMode.Additive);
		LIBRARY.GetComponent<Script_AUDIO> ().PLAY_UI_CLICK ();
	}

	public void CLOSE_SCENE(){	
		SceneManager.UnloadSceneAsync (SCENE);
		LIBRARY.GetComponent<Script_AUDIO> ().PLAY_UI_CLICK ();
	}
}
