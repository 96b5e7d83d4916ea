using UnityEngine;

/// <summary>
/// Timed card tagged Stone2Corn; its effect comes from other code checking the tag.
/// </summary>
public class ItemCardStone2Corn : ItemCardStateBase {
	
	// Use this for initialization
	void Start () {
		Audio audio = GameObject.FindWithTag("Audio").GetComponent("Audio") as Audio;
		audio.PlayOneShot(43);
		tag = "Stone2Corn";
		BaseStart();
	}
	
	
	
	// Update is called once per frame
	void Update () {
		BaseUpdate();
		
	}
	public override void StartWorking (){
	}
	public override void UpdateWorking(){
	}
	public override void EndWorking(){
	}
}
