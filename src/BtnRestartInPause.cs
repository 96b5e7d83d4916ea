/*
 * Pause-menu restart button that opens a confirmation instead of restarting directly. On release
 * it moves QuitGameView to local x 25, switches the dialog's confirm button to restart mode and
 * zeroes TempValue.rewardcount.
 */
using UnityEngine;

public class BtnRestartInPause : BtnNormalBase
{
		
		public GameObject QuitGameView;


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
				QuitGameView.transform.localPosition = new Vector3 (25, 0, 0);
			
				BtnQuitGame_Yes temp = QuitGameView.GetComponentInChildren<BtnQuitGame_Yes>();
				// If no confirm button is found, the dialog keeps whatever FuncTag it had.
				if (temp){
						temp.FuncTag = 1;
				}
			
				TempValue.rewardcount = 0;
		}
}
