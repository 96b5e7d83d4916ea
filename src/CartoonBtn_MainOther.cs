/*
 * The same menu button as CartoonBtn_Main, with a different narrow-screen position, but it starts
 * at its layout position instead of waiting for Show.
 */
using UnityEngine;

public class CartoonBtn_MainOther : BtnNormalBase {
	
	Vector3 position;
	Vector3 Stay;
	
	void Start () {
		
		
		Stay = new Vector3(719,369,49);
		if (Camera.mainCamera.aspect > 1.6f) 
		{
			position = new Vector3(158, 82, 40.39746f);
		}
		else 
		{
			position = new Vector3(132.329f, 83.97396f, 17.5493f);
		}
		// Show runs before BaseStart, so the button is placed at its layout position from the
		// first frame rather than at Stay.
		Show ();
		BaseStart ();
		
	}
	
	// Update is called once per frame
	void Update () {
		BaseUpdate ();
	}
	public override void PushFunction()
	{
		Audio audio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
		audio.PlayOneShot(75);
		
	}
	public override void ReleaseFunction()
	{
		Application.LoadLevel ("menu");
	}
	public void Show()
	{
		transform.localPosition = position;
	}
	
	public void Hide()
	{
		transform.localPosition = Stay;
	}
	
	
}
