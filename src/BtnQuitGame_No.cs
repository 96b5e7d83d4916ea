/*
 * Cancel button of the quit dialog: it clicks on press if an Audio object exists, and on release
 * moves its parent dialog down to local y -50.
 */
using UnityEngine;

public class BtnQuitGame_No : BtnNormalBase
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
				if(GameObject.FindWithTag ("Audio")){
						Audio sound = GameObject.FindWithTag ("Audio").GetComponent<Audio>();
						sound.PlayOneShot (74);
				}
		}
	
		public override void ReleaseFunction ()
		{
				transform.parent.localPosition = new Vector3 (0, -50, 0);
		}
}
