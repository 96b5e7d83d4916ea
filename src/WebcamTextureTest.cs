using UnityEngine;

public class WebcamTextureTest : MonoBehaviour {

	public string deviceName;
	private WebCamTexture WCT;
	
	// Use this for initialization
	void Start () {
		WebCamDevice[] devicesCam = WebCamTexture.devices;
		// With no camera the texture is never created, and the material keeps its texture.
		if(devicesCam.Length == 0)
		{
			Debug.Log("noCamFind");
			return;
		}
		// The first device is always used, so any inspector value of deviceName is overwritten.
		deviceName = devicesCam[0].name;
		WCT = new WebCamTexture (deviceName);
		this.renderer.material.mainTexture = WCT;
		WCT.Play(); 
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
