/*
 * Button that loads the teaching scene on release and has no press action.
 */
using UnityEngine;

public class BtnTeach : BtnNormalBase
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
	}
	
	public override void ReleaseFunction ()
	{
		Application.LoadLevel("teaching");
	}
}
