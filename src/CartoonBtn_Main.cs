/*
 * A button that plays sound 75 when pushed and loads the "menu" scene on release. Start picks its
 * layout position from the screen shape, and Show and Hide only move it between that position and
 * Stay.
 */
using UnityEngine;

public class CartoonBtn_Main : BtnNormalBase {
	
	Vector3 position;
	Vector3 Stay;
	
	void Start () {
		
		
		Stay = new Vector3(719,369,49);
		// An aspect above 1.6 (1920/1080 ≈ 1.78) takes the wide layout; 1.6 itself and narrower
		// (4:3 ≈ 1.33) take the other.
		if (Camera.mainCamera.aspect > 1.6f) 
		{
			position = new Vector3(158, 82, 40.39746f);
		}
		else 
		{
			position = new Vector3(95.1475f, -82.23444f, 40.39746f);
		}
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
