using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Script_Start_Game_Jar : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Shows where the balls are, then removes the intro jar after the reveal.
		StartCoroutine (DESTROY_JAR ());
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	IEnumerator DESTROY_JAR(){
		// The short delay gives CHOOSE_JAR, run in the sibling Start, time to mark the jars first.
		yield return new WaitForSeconds (0.25f);
		transform.GetComponent<Script_Jar_Random> ().SHOW_BALL ();
		yield return new WaitForSeconds (1f);
		Destroy (gameObject);
	}
}
