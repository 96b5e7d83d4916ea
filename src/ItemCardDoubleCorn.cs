using UnityEngine;

/// <summary>
/// Timed card tagged DoubleCorn; only its sound is played here, so other code must check for the
/// tag.
/// </summary>
public class ItemCardDoubleCorn : ItemCardStateBase {
	private StrawController strawControl;
	private int nowStraw;
	// Use this for initialization
	void Start () {
		tag = "DoubleCorn";
		BaseStart();
	}
	
	
	
	// Update is called once per frame
	void Update () {
		BaseUpdate();
		
	}
	public override void StartWorking (){
		Audio audio = GameObject.FindWithTag("Audio").GetComponent("Audio") as Audio;
		audio.PlayOneShot(46);
	}
	public override void UpdateWorking(){
	}
	public override void EndWorking(){
	}
}
