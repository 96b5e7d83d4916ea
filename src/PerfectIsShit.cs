using UnityEngine;

public class PerfectIsShit : BtnNormalBase {

	// Use this for initialization
	void Start () {
		BaseStart();
	}
	
	// Update is called once per frame
	void Update () {
		BaseUpdate();
	}
	public override void PushFunction(){
		Audio audio = GameObject.FindWithTag("Audio").GetComponent("Audio") as Audio;
		audio.PlayOneShot(74);
	}
	/// <summary>
	/// Wipes all saved progress and items, then reloads the menu.
	/// </summary>
	public override void ReleaseFunction(){
		PlayerPrefs.DeleteAll();
		Application.LoadLevel("menu");
	}
}
