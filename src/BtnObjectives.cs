/*
 * Menu button that clicks on press and loads the achievement scene on release, with press handling
 * left to BtnNormalBase.
 */
using UnityEngine;

public class BtnObjectives : BtnNormalBase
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
		// Plays no sound on release.
		Application.LoadLevel ("achievement");
	}
}
