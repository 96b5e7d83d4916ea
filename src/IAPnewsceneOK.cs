/*
 * OK button for the unlock popup. Press plays sound 75. Release deactivates the parent and
 * re-enables the IAPcamera that IAPnewscene turned off.
 */
using UnityEngine;

public class IAPnewsceneOK : BtnNormalBase {
	

	void Start () {
        BaseStart();
	}

	void Update () {
        BaseUpdate();
	}
	public override void PushFunction()
	{
		Audio audio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
		audio.PlayOneShot(75);
	}
	
	public override void ReleaseFunction()
	{

		transform.parent.gameObject.SetActive(false);
        GameObject gameObject = GameObject.FindGameObjectWithTag("IAPcamera");
        if (gameObject)
        {
            gameObject.camera.enabled = true;
        }
	}
}
