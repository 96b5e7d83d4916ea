/*
 * On aspects above 1.6, stretches local z scale by 1.2 once, then logs the device model every
 * frame.
 */
using UnityEngine;

public class MatchView : MonoBehaviour {

	string DeviceName;

	void Start () {
		if (Camera.mainCamera.aspect > 1.6f) 
		{
			transform.localScale  = new Vector3(transform.localScale.x,transform.localScale.y,transform.localScale.z * 1.2f);
		}
		DeviceName = SystemInfo.deviceModel;
	}

	void Update () {
	Debug.Log ("DeviceName:"+DeviceName);
	}
}
