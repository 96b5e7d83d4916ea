using UnityEngine;

/// <summary>
/// Immediate card with no StartWorking override, so it only waits and removes itself.
/// </summary>
public class ItemCardHeadLight : ItemCardImmediateBase {

	// Use this for initialization
	void Start () {
		BaseStart();
	}
	
	
	
	// Update is called once per frame
	void Update () {
		BaseUpdate();
		
	}
}
