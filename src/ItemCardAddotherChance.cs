using UnityEngine;

/// <summary>
/// Immediate card that adds one saved TimlyRevive item.
/// </summary>
public class ItemCardAddotherChance : ItemCardImmediateBase {

	// Use this for initialization
	void Start () {
		BaseStart();
	}
	
	
	
	// Update is called once per frame
	void Update () {
		BaseUpdate();
		
	}
	public override void StartWorking (){
		PlayerPrefs.SetInt("props_TimlyRevive",PlayerPrefs.GetInt("props_TimlyRevive",0) +1);
		
	}
}
