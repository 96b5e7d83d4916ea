using UnityEngine;

public class MidsceneAd : MonoBehaviour {
	// Use this for initialization
	public bool isAdShow;
	void Start () {
	}
	
	
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter(Collider other){
		// Only layer 23 colliders toggle the ad.
		if(other.gameObject.layer.Equals(23)){
			if(isAdShow){
				Debug.Log("MidsceneAd Scripts: Midscene ad is show");
				iOSShareLink.AdViewShow();
			}else{
				Debug.Log("MidsceneAd Scripts: Midscene ad is hide");
				iOSShareLink.AdViewHide();
			}
		}
	}
}
