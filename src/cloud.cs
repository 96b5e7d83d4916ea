using UnityEngine;

public class cloud : MonoBehaviour {
	
	private bool isPrefab = false;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	// When setPrefab has been called, the camera distance is logged on every fifth frame.
	if(Time.frameCount % 5 != 0)
			return;
			
		if(isPrefab)
		{
			float pos = Camera.main.transform.position.z - this.transform.position.z;
			Debug.Log("dis: "+pos);
			 if(pos > 100)
			 {
			 	Debug.Log("in");
			 }
		}
	}
	
	public void setPrefab () {
		isPrefab = true;
	}
}
