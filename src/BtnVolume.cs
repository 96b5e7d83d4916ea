/*
 * Music on/off switch backed by the musicVol preference, where state 0 is on and 1 is off. Release
 * saves 1 or 0 for the flipped state and then has Audio apply it.
 */
using UnityEngine;

public class BtnVolume : BtnSwitchBase
{
	
	void Start ()
	{
			// A saved volume below 0.001 counts as off.
			if(PlayerPrefs.GetFloat("musicVol",1) < 0.001f){
				curSelect = 1;
			}else{
				curSelect = 0;
			}
			BaseStart ();
	}
	
	void Update ()
	{
			BaseUpdate ();
	}
	public override void PushFunction ()
	{
			Audio sound = GameObject.FindWithTag ("Audio").GetComponent<Audio>();
			sound.PlayOneShot (75);
	}
	
	public override void ReleaseFunction ()
	{
		if(curSelect == 0){
			
			PlayerPrefs.SetFloat("musicVol",1);
		}else{
			
			PlayerPrefs.SetFloat("musicVol",0);
		}
		Audio sound = GameObject.FindWithTag ("Audio").GetComponent<Audio>();
		
		sound.SetMusicVol();
	}

}
