using UnityEngine;

/// <summary>
/// A cancel button whose release only plays sound clip 74; pushing it does nothing.
/// </summary>
public class BtnCancel_Share : BtnNormalBase {

	void Start () {
		BaseStart ();
	}
	
	void Update () {
		BaseUpdate ();
	}
	
	public override void PushFunction()
	{}
	
	public override void ReleaseFunction()
	{
		Audio audio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
		audio.PlayOneShot(74);
	}
}
