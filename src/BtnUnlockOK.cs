/*
 * Button that only clicks on press; Start sets up no state machine and BtnFunc is empty.
 */
using UnityEngine;

public class BtnUnlockOK : Btn
{

	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}

	public override void BtnPushFunc ()
	{
			Audio sound = GameObject.FindWithTag ("Audio").GetComponent<Audio>();
			sound.PlayOneShot (74);
	}
	
	public override void BtnFunc ()
	{
	}
	

}
