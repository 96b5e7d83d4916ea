using UnityEngine;

public class BtnSet : BtnNormalBase
{
	public GameObject SetObject;
	bool setHide = false;
	public SetAnima anima;
	void Start ()
	{
			BaseStart ();
			setHide = false;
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
		// setHide true means the panel is shown: this press plays it backwards and moves it out to
		// z 15.
		if (setHide)
		{
			anima.SetAnimaState(1);
			setHide = false;
			Vector3 outView = new Vector3(0,0,15);
			
			SetObject.transform.position = outView;
		}
		else
		{
			// Plays the frames forward; SetAnima moves the panel into place once the last frame is
			// shown.
			anima.SetAnimaState(0);
			setHide = true;
		}
		
		
	}

}
