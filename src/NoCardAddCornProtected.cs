/*
 * Timed card that sets the global protection flag while working and clears it when done.
 */
using UnityEngine;

public class NoCardAddCornProtected : ItemCardStateBase {
	private float startTime;
	// Use this for initialization
	void Start () {
		startTime=Time.time;
		Audio audio = GameObject.FindWithTag("Audio").GetComponent("Audio") as Audio;
		audio.PlayOneShot(43);
		BaseStart();
	}
	
	
	
	// Update is called once per frame
	void Update () {
		BaseUpdate();
		// Runs after BaseUpdate, so once 11 s have passed it overrides the true that UpdateWorking
		// set earlier in the same frame.
		if(Time.time-startTime>11){
			EndWorking();
		}
	}
	public override void StartWorking (){
		TempValue.isProtected=true;
	}
	public override void UpdateWorking(){
		TempValue.isProtected=true;
	}
	public override void EndWorking(){
		TempValue.isProtected=false;
	}
}
