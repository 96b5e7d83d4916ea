/*
 * Immediate card that plays sound 45 when it appears. Once it works, it adds one to the saved
 * props_HeadLight count and rebuilds the in-game item buttons.
 */
using UnityEngine;

public class ItemCardAddheadLight : ItemCardImmediateBase {
	public int cornCount=200;
	// Use this for initialization
	void Start () {
		Audio audio = GameObject.FindWithTag("Audio").GetComponent("Audio") as Audio;
		audio.PlayOneShot(45);
		BaseStart();
	}
	
	
	
	// Update is called once per frame
	void Update () {
		BaseUpdate();
		
	}
	public override void StartWorking (){
		PlayerPrefs.SetInt("props_HeadLight",PlayerPrefs.GetInt("props_HeadLight",0) +1);
		ItemsController itemsControl = GameObject.FindWithTag("ItemsController").GetComponent("ItemsController") as ItemsController;
		// Refreshes the item buttons so they reflect the saved counts.
		itemsControl.Initialization();
	}
}
