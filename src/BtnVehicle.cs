/*
 * Shop tab button for vehicles. Pressing it plays sound 74, clears TempValue.staticShopView, moves
 * GoodsDialogue to z -270 and gives the goods camera a view limit of -62 with touch turned off. It
 * then swaps the background, sets the camera to z -150 and closes the dialogue via BtnCancel_shop.
 * Release does nothing.
 */
using UnityEngine;

public class BtnVehicle : BtnNormalBase
{
	public GameObject background_classes;
	public Texture nextbackground;
	public Camera goods_camera;

	void Start() 
	{
		BaseStart();
	}
	
	void Update()
	{
		BaseUpdate();
	}
	
	public override void PushFunction()
	{
		Audio audio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
		audio.PlayOneShot(74);
		
		TempValue.staticShopView = false;
		GameObject goodsDialogue = GameObject.FindWithTag("GoodsDialogue");
		goodsDialogue.transform.position = new Vector3(-25,-20,-270);
		TouchMove cameratouch = goods_camera.GetComponent<TouchMove>();
		cameratouch.viewLimit = -62;
		cameratouch.StateSet(false);
		
		background_classes.renderer.material.mainTexture = nextbackground;
		goods_camera.transform.localPosition = new Vector3(-5,-20,-150);
		

		// Closing uses the shop cancel button's release handler. It needs an active GoodsDialogue
		// with a BtnCancel_shop child.
		FunctionBtnCancel();
	}
	
	public override void ReleaseFunction()
	{

	}
	
	void FunctionBtnCancel()
	{
		GameObject goods = GameObject.FindWithTag("GoodsDialogue");
		BtnCancel_shop btncancel = goods.GetComponentInChildren<BtnCancel_shop>();
		btncancel.ReleaseFunction();
	}
}
