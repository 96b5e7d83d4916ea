/*
 * Toggles SetObject: each release flips isShown and drives SetAnima, playing forward to open and
 * resetting backward to close.
 */
using UnityEngine;

public class BtnSet : BtnNormalBase
{
	public GameObject SetObject;
	bool isShown = false;
	public SetAnima anima;
	void Start ()
	{
			BaseStart ();
			isShown = false;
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
		// Shown: this press plays it backwards and moves it out to z 15.
		if (isShown)
		{
			anima.SetAnimaState(1);
			isShown = false;
			Vector3 outView = new Vector3(0,0,15);
			
			SetObject.transform.position = outView;
		}
		else
		{
			// Forward play ends by moving SetObject onto the animation's parent, so it appears
			// only after the last frame.
			anima.SetAnimaState(0);
			isShown = true;
		}
		
		
	}

}
