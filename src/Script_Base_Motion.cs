using UnityEngine;

/// <summary>
/// Only looks up the library at start, and its other fields go unread here.
/// </summary>
public class Script_Base_Motion : MonoBehaviour {

	GameObject LIBRARY;

	public bool ON = true;

	Vector2 PositionInitial;
	float rotY;

	// Use this for initialization
	void Start () {
		LIBRARY = GameObject.Find ("SCRIPT_LIBRARY");
	}
	
	// Update is called once per frame
	void Update () {
	}
}
