/*
 * Hides every child at start, then turns on a randomly picked child TIME times; repeated picks hit
 * the same child, so at most TIME children end up visible.
 */
using UnityEngine;

public class Script_Block_Branch_Random : MonoBehaviour {

	public int TIME;

	// Use this for initialization
	void Start () {
		//Disable all child
		for (int i = 0; i < transform.childCount; i++) {
			transform.GetChild (i).gameObject.SetActive (false);
		}

		for (int i = 0; i < TIME; i++) {
			RANDOM_BRANCH ();
		}
	}
	
	public void RANDOM_BRANCH(){
		// The integer Random.Range excludes its upper bound, so CHILD runs from 0 to childCount -
		// 1.
		int CHILD = Random.Range(0, transform.childCount);
		transform.GetChild (CHILD).gameObject.SetActive (true);
	}
}
