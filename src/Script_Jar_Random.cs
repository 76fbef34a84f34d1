/*
 * Sets up one round of jars. Start marks NUMBER_OF_BALL random jars under the first child as
 * holding a ball (ID 1), may mark one as the ad jar (ID 2), and sends the ball counts to the score
 * UI. ADD_POINTS counts found balls. When the count reaches NUMBER_OF_BALL, the score is updated,
 * the thumb appears, the ad counter rises, and the exit animation fires half a second later. The
 * other methods play jar animations or start a new set, and each jar's state is read from
 * Sript_Jar_Identity on its first child.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Script_Jar_Random : MonoBehaviour {

	public int NUMBER_OF_BALL;
	public int POINTS_DURING_GAME;
	public int MAX_ANIM;

	//JAR
	GameObject GENERATOR;
	GameObject SCORE;
	GameObject UI;
	int TOTAL_CHILD;
	int CHOOSE_A_CHILD;
	/// <summary>
	/// Balls still to place; CHOOSE_JAR lowers it while NUMBER_OF_BALL keeps the target.
	/// </summary>
	int NUMBER_OF_BALL_COPY;
	/// <summary>
	/// Only ever incremented, so the ad-jar check runs at most once per set.
	/// </summary>
	int FOR_ADS;

	void Start () {
		GENERATOR = GameObject.Find ("SCRIPT_GENERATOR");
		SCORE = GameObject.Find ("SCRIPT_SCORE");
		NUMBER_OF_BALL_COPY = NUMBER_OF_BALL;

		CHOOSE_JAR();

		UPDATE_POINTS_BALL_INSIDE_UI ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void ADD_POINTS(){
		POINTS_DURING_GAME++;
		UPDATE_POINTS ();
		UPDATE_POINTS_BALL_INSIDE_UI ();
	}

	public void UPDATE_POINTS(){
		// Equality fires the round end once, at exactly NUMBER_OF_BALL found.
		if (POINTS_DURING_GAME == NUMBER_OF_BALL) {
			Debug.Log ("NEXT LEVEL");
			SCORE.GetComponent<Script_Points> ().UPDATE_POINTS ();
			// The exit trigger waits 0.5 s in EXIT_NEW_JAR.
			StartCoroutine(EXIT_NEW_JAR ());
			Debug.Log ("THUMB");

			//APPEAR THUMB
			UI = GameObject.Find ("Canvas_UI");
			UI.GetComponent<Script_UI>().THUMB.gameObject.SetActive (true);

			// Three completed rounds bring this to 3, which CHOOSE_JAR checks before marking an ad
			// jar.
			SCORE.GetComponent<Script_Points> ().POINT_ADS_CHARACTER++;
		}
	}

	public void CHOOSE_JAR(){
		TOTAL_CHILD = transform.GetChild (0).childCount;
		CHOOSE_A_CHILD = Random.Range (0, TOTAL_CHILD);

		// The bound is re-read each pass as the count falls. With NUMBER_OF_BALL 2, i=0 marks a
		// jar and the count drops to 1, i=1 marks another and it drops to 0, and i=2 fails 2 <= 0,
		// so two jars get ID 1.
		for (int i = 0; i <= NUMBER_OF_BALL_COPY; i++) {
			// Only empty jars (ID 0) can be marked; an occupied pick recurses to choose again with
			// the current remaining count.
			if (transform.GetChild (0).GetChild (CHOOSE_A_CHILD).GetChild (0).GetComponent<Sript_Jar_Identity> ().ID == 0) {

				//ADS
				if (FOR_ADS == 0 && SCORE.GetComponent<Script_Points> ().POINT_ADS_CHARACTER == 3) {
					// Offline, the ad turn is spent and the counter reset without marking an ad
					// jar.
					if (Application.internetReachability == NetworkReachability.NotReachable) {
						Debug.Log ("Error. Check internet connection!");
						FOR_ADS++;
						SCORE.GetComponent<Script_Points> ().POINT_ADS_CHARACTER = 0;
						CHOOSE_JAR ();
					} else
					{
						// An ad jar only goes into sets of three or more jars; smaller sets reset
						// the counter and choose again.
						if (TOTAL_CHILD > 2) {
							Debug.Log ("JAR ADS");
							// The ad jar does not lower the ball count, so it comes on top of the
							// ball jars.
							transform.GetChild (0).GetChild (CHOOSE_A_CHILD).GetChild (0).GetComponent<Sript_Jar_Identity> ().ID = 2;
							FOR_ADS++;
							SCORE.GetComponent<Script_Points> ().POINT_ADS_CHARACTER = 0;
						} else {
							FOR_ADS++;
							SCORE.GetComponent<Script_Points> ().POINT_ADS_CHARACTER = 0;
							CHOOSE_JAR ();
						}
					}
				} else {
					Debug.Log ("JAR CHOSE");
					transform.GetChild (0).GetChild (CHOOSE_A_CHILD).GetChild (0).GetComponent<Sript_Jar_Identity> ().ID = 1;
					NUMBER_OF_BALL_COPY--;
				}
			} else {
				Debug.Log ("WRONG JAR");
				CHOOSE_JAR ();
			}
		}
	}

	public void ACTIVE_JAR(){
		transform.GetChild (0).GetComponent<Animator> ().enabled = true;

		// Picks 1 to MAX_ANIM - 1; with 3 the trigger is "003".
		int Random_Anim = Random.Range (1, MAX_ANIM);
		Debug.Log (Random_Anim);
		transform.GetChild (0).GetComponent<Animator> ().SetTrigger ("00" + Random_Anim);
	}

	public void SHOW_BALL(){
		Debug.Log ("PLAY SHOW_BALL");
		TOTAL_CHILD = transform.GetChild (0).childCount;
		Debug.Log ("TOTAL_CHILD: " + TOTAL_CHILD);

		// Fires OPEN on each jar holding a ball.
		for (int i = 0; i <= TOTAL_CHILD - 1; i++) {
			if (transform.GetChild (0).GetChild (i).GetChild (0).GetComponent<Sript_Jar_Identity> ().ID == 1) {
				Debug.Log ("JAR SHOW BALL");

				transform.GetChild (0).GetChild (i).GetChild (0).GetComponent<Animator> ().SetTrigger ("OPEN");
			}
		}
	}

	public void NEW_JAR(){
		Debug.Log ("NEW JAR");
		GENERATOR.GetComponent<Script_Generator> ().MYGENERATOR ();
	}

	IEnumerator EXIT_NEW_JAR(){
		yield return new WaitForSeconds (0.5f);
		transform.GetComponent<Animator> ().SetTrigger ("EXIT");
	}

	public void UPDATE_POINTS_BALL_INSIDE_UI(){

		// The ball counter UI is only updated while Script_Points.FIRST_TIME is set.
		if (SCORE.GetComponent<Script_Points> ().FIRST_TIME) {
			SCORE.GetComponent<Script_Points> ().ACTUAL_BALLS = POINTS_DURING_GAME;
			SCORE.GetComponent<Script_Points> ().TOTAL_BALLS = NUMBER_OF_BALL;

			SCORE.GetComponent<Script_Points> ().UPDATE_NUMBER_BALLS ();
		}
	}

	public void SHOW_EMPTY_BOX(){
		Debug.Log ("PLAY SHOW EMPTY BOX");
		TOTAL_CHILD = transform.GetChild (0).childCount;
		Debug.Log ("TOTAL_CHILD: " + TOTAL_CHILD);

		int CHOSE = Random.Range (0, TOTAL_CHILD);

		// Empty jars play DISCOVERING.
		if (transform.GetChild (0).GetChild (CHOSE).GetChild (0).GetComponent<Sript_Jar_Identity> ().ID == 0) {
			Debug.Log ("JAR SHOW EMPTY BOX");

			transform.GetChild (0).GetChild (CHOSE).GetChild (0).GetComponent<Animator> ().SetTrigger ("DISCOVERING");
		
		} else if (transform.GetChild (0).GetChild (CHOSE).GetChild (0).GetComponent<Sript_Jar_Identity> ().ID == 2 && TOTAL_CHILD <= 3) {
		}
		else{
			// A ball jar, or an ad jar in a set of more than three, is skipped by picking again at
			// random.
			SHOW_EMPTY_BOX();
		}
	}
}
