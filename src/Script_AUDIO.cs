/*
 * Holds the game and UI clips set in the inspector; PLAY_UI_CLICK plays the first UI clip once at
 * full volume at the position of the camera tagged MainCamera.
 */
using UnityEngine;

public class Script_AUDIO : MonoBehaviour {

	[System.Serializable]
	public class AUDIOGAME
	{
		public string NAME;
		public AudioClip AUDIO;
	}

	[System.Serializable]
	public class AUDIOUI
	{
		public string NAME;
		public AudioClip AUDIO;
	}

	public AUDIOGAME[] FOR_GAME;
	public AUDIOUI[] FOR_UI;

	public void PLAY_UI_CLICK(){
		GameObject CAM = GameObject.FindGameObjectWithTag ("MainCamera");
		AudioSource.PlayClipAtPoint (FOR_UI [0].AUDIO, CAM.transform.position, 1f);
	}
}
