/*
 * On release, plays sound clip 74 and then calls iOSShareLink.CancelIAPconnect.
 */
using UnityEngine;

public class BtnCancel_IAP : BtnNormalBase {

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
		iOSShareLink.CancelIAPconnect();
	}
}
