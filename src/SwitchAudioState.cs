using UnityEngine;

public class SwitchAudioState : MonoBehaviour {
	
	public int nowState = 0;

	// Use this for initialization
	void Start () {
		
		//switch music
	
		if(GameObject.FindWithTag ("Audio"))
		{	
			Audio myAudio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
			myAudio.SwitchState(nowState);
		
			// Playback starts only if the saved volume is above 0.002 (default 1.0) and nothing is
			// already playing.
			if(PlayerPrefs.GetFloat("musicVol", 1.0f) > 0.002f && !myAudio.audio.isPlaying)
			{
				myAudio.audio.Play();
			}
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
