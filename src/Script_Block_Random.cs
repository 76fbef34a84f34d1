using UnityEngine;

public class Script_Block_Random : MonoBehaviour {

	public GameObject BRANCH;
	public GameObject BRANCH_BIG;
	public GameObject BRANCH_LARGE;

	// Use this for initialization
	void Start () {
		//Desactive all branch
		BRANCH.gameObject.SetActive(false);
		BRANCH_BIG.gameObject.SetActive(false);
		BRANCH_LARGE.gameObject.SetActive(false);

		RANDOM_BRANCH();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void RANDOM_BRANCH(){
		// An exclusive upper bound of 3 gives an equal chance to each of the three branches.
		switch (Random.Range (0, 3)) {

			case 0:
				BRANCH.gameObject.SetActive (true);
				break;

			case 1:
				BRANCH_BIG.gameObject.SetActive (true);
				break;

			case 2:
				BRANCH_LARGE.gameObject.SetActive (true);
				break;
		}
	}
}
