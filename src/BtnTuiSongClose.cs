/*
 * Close button for a popup: press plays a sound, and release hides the parent and moves it off to
 * x -200.
 */
using UnityEngine;

public class BtnTuiSongClose :BtnNormalBase {
    private BtnGetFullView fullView;
	void Start () {
        fullView = GameObject.Find("BtnGetFull").GetComponent<BtnGetFullView>();
		BaseStart();
	}

	void Update () {
        BaseUpdate();
	}
	public override void PushFunction()
	{
		// The Audio object is checked first, so a scene without one still closes the popup instead
		// of throwing.
		if(GameObject.FindWithTag("Audio"))
		{
			Audio audio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
			audio.PlayOneShot(74);
		}
	}
	
	public override void ReleaseFunction()
	{
		transform.parent.gameObject.SetActive(false);
		transform.parent.localPosition = new Vector3(-200,0,0);
	}
}
