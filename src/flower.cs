using UnityEngine;

public class flower : MonoBehaviour {

	private bool isPrefab = false;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Runs every fifth frame, and only after setPrefab.
		if(Time.frameCount % 5 != 0)
			return;
			
		if(isPrefab)
		{
			float pos = Camera.main.transform.position.z - this.transform.position.z;
			 if(pos > 20)
			 {
			 }
		}
	}
	
	/// <summary>
	/// Only this method sets isPrefab.
	/// </summary>
	public void setPrefab () {
		isPrefab = true;
	}
}
