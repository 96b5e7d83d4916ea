using UnityEngine;

/// <summary>
/// Immediate card that adds one saved SkipScene item after playing its sound.
/// </summary>
public class ItemCardChangeScene : ItemCardImmediateBase {
	
	// Use this for initialization
	void Start () {
		Audio audio = GameObject.FindWithTag("Audio").GetComponent("Audio") as Audio;
		audio.PlayOneShot(48);
		BaseStart();
	}
	
	
	
	// Update is called once per frame
	void Update () {
		BaseUpdate();
		
	}
	public override void StartWorking (){
		PlayerPrefs.SetInt("props_SkipScene",PlayerPrefs.GetInt("props_SkipScene",0) +1);
	}
}
