/*
 * Timed card that plays sound 46 and turns on the player's stronger straw when it starts working.
 * While it works, it deletes objects tagged partOfMouse, and it turns the straw off again at the
 * end.
 */
using UnityEngine;

public class ItemCardStrawStrongest : ItemCardStateBase {
	private StrawController strawControl;
	private int nowStraw;
	// Use this for initialization
	void Start () {
		BaseStart();

	}
	
	
	
	// Update is called once per frame
	void Update () {
		BaseUpdate();
		
	}
	public override void StartWorking (){
		Audio audio = GameObject.FindWithTag("Audio").GetComponent("Audio") as Audio;
		audio.PlayOneShot(46);

		GameObject player=GameObject.FindWithTag("Player");
		strawControl = player.GetComponentInChildren(typeof(StrawController)) as StrawController;
		strawControl.setStrawStrongest(true);
	}
	public override void UpdateWorking(){
		// FindWithTag returns one object, so at most one is removed per frame; the base willOver
		// check is not called here.
		GameObject tempMouse=GameObject.FindWithTag("partOfMouse");
		if(tempMouse){
			Destroy(tempMouse);
		}
	}
	public override void EndWorking(){
		GameObject player=GameObject.FindWithTag("Player");
		strawControl = player.GetComponentInChildren(typeof(StrawController)) as StrawController;
		strawControl.setStrawStrongest(false);
	}
}
