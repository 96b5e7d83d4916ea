/*
 * Cancel button for the unlock popup. Release moves the grandparent to (7,-20,0) and deactivates
 * the parent.
 */
using UnityEngine;

public class IAPnewscene_cancel : BtnNormalBase 
{
	void Start () 
	{
		BaseStart();
	}

	void Update () 
	{
		BaseUpdate();
	}
	
	public override void PushFunction()
	{
		Audio audio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
		audio.PlayOneShot(74);
	}
	
	public override void ReleaseFunction()
	{

        transform.parent.parent.transform.localPosition = new Vector3(7, -20, 0);
        transform.parent.gameObject.SetActive(false);
	}
}
