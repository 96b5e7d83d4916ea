/*
 * Restart button that clicks on press. On release it frees unused assets and runs a garbage
 * collection, reloads the game scene at normal time and stops the single-track audio.
 */
using UnityEngine;

public class BtnRestart : BtnNormalBase
{
		
	
		void Start ()
		{
				BaseStart ();
		}
		
		void Update ()
		{
				BaseUpdate ();
		}
		

		public override void PushFunction ()
		{
				Audio sound = GameObject.FindWithTag ("Audio").GetComponent<Audio>();
				sound.PlayOneShot (74);
		}
	
		public override void ReleaseFunction ()
		{
				Resources.UnloadUnusedAssets();
				System.GC.Collect();
				Application.LoadLevel ("game");
			
				Time.timeScale = 1;
			
				AudioSingle cs = GameObject.FindWithTag("SingleAudio").GetComponent<AudioSingle>();
				cs.StopAudio();
		}
}
