using UnityEngine;

public class GameLU : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Same aspect test, using the first camera, with a fixed shift of 1.6 toward negative z.
		if (Camera.allCameras[0].aspect > 1.6f)
		{
			Vector3 temp = this.transform.position;
			temp.z -= 1.6f;
			this.transform.position = temp;
		} 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
