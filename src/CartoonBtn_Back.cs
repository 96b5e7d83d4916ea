/*
 * A button that plays sound 75 through the object tagged Audio when pushed and loads the "cartoon"
 * scene on release. Show and Hide move it and switch its renderer and collider together.
 */
using UnityEngine;

public class CartoonBtn_Back : BtnNormalBase {

	Vector3 position;
	Vector3 Stay;

	void Start () {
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
		Application.LoadLevel ("cartoon");
	}
	public void Show() 
	{
		
		transform.localPosition = position;
		renderer.enabled = true;
		collider.enabled = true;
	}
	
	public void Hide()
	{
		transform.localPosition = Stay;
		renderer.enabled = false;
		collider.enabled = false;
	}
}
