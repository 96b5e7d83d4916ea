/*
 * Pause-menu button with no press action. On release it clicks, reloads the teaching scene and
 * stops the single-track audio.
 */
using UnityEngine;

public class BtnRestartTeaching : BtnPauseNormalBase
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
		Audio sound = GameObject.FindWithTag ("Audio").GetComponent<Audio>();
		sound.PlayOneShot (74);
		
		Application.LoadLevel("teaching");
		
		AudioSingle cs = GameObject.FindWithTag("SingleAudio").GetComponent<AudioSingle>();
		cs.StopAudio();
	}
}
