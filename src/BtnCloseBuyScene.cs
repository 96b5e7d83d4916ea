using UnityEngine;

/// <summary>
/// Plays sound clip 74 on push; on release it moves the parent object to local position (0, -60,
/// 0), the same spot BtnGoogleWallet uses.
/// </summary>
public class BtnCloseBuyScene : BtnNormalBase {

	void Start () {
		BaseStart ();
	}
	
	void Update () {
		BaseUpdate ();
	}
	
	public override void PushFunction()
	{
		Audio audio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
		audio.PlayOneShot(74);
	}
	
	public override void ReleaseFunction()
	{
	transform.parent.localPosition = new Vector3 (0, -60, 0);

	}
}
