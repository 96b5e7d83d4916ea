using UnityEngine;

public class GameLRAspect : MonoBehaviour {

	public float d;
	
	// Use this for initialization
	void Start () {
		// Only screens wider than 1.6 move. A 16:9 screen (1.78) shifts by d along z; 16:10
		// (exactly 1.6) does not.
		if (Camera.mainCamera.aspect > 1.6f)
		{
			Vector3 temp = this.transform.position;
			temp.z += d;
			this.transform.position = temp;
		} 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
