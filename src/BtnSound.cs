/*
 * Sound on/off switch backed by the soundVol preference, where state 0 is on and 1 is off. Release
 * saves 1 or 0 after the base class has flipped the state.
 */
using UnityEngine;

public class BtnSound : BtnSwitchBase
{
	
		void Start ()
		{
				// A saved volume below 0.001 counts as off, and the state must be set before
				// BaseStart draws its texture.
				if (PlayerPrefs.GetFloat ("soundVol", 1) < 0.001f) {
						curSelect = 1;
				} else {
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
				if (curSelect == 0) {
			
						PlayerPrefs.SetFloat ("soundVol", 1);
				} else {
			
						PlayerPrefs.SetFloat ("soundVol", 0);
				}
				
		}

}
