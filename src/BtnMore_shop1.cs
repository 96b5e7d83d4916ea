using UnityEngine;

/// <summary>
/// Switches from the goods camera to the share camera on release. It does so at once in Start when
/// TempValue.gameover_to_shop is set. Start turns off the share camera and its TouchMove before
/// that check, so otherwise the shop opens on the goods view. The switch closes the dialogue,
/// disables and lifts the goods camera, and enables the share camera at a fixed spot. It then moves
/// the background, runs BtnCancel_shop's release and shows BtnBack_shop. BtnBuy_shop also calls
/// this when coins are short.
/// </summary>
public class BtnMore_shop1 : BtnNormalBase {
	
	public Camera goods_camera;
	public Camera share_camera;
	public GameObject background_classes;
	public GameObject BtnBack_shop;
	
	void Start () {

		if(Camera.mainCamera.aspect>1.6f)
		{
		}
		BaseStart ();
		
		share_camera.enabled=false;
		TouchMove sharemove = share_camera.GetComponent<TouchMove>();
		sharemove.enabled = false;
		
		if(TempValue.gameover_to_shop)
		{
			ReleaseFunction () ;
		}	
		
	}
	
	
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
		

		TempValue.staticShopView = false;
		GameObject dialogue;
		dialogue = GameObject.FindWithTag("GoodsDialogue");
		dialogue.transform.position =  new Vector3(-25,-20,-270);

		goods_camera.enabled=false;
		
		// The 40-unit lift is added to the current position, so each call raises the goods camera
		// further.
		goods_camera.transform.position = new Vector3(goods_camera.transform.position.x,goods_camera.transform.position.y+40,goods_camera.transform.position.z);
		TouchMove move = goods_camera.GetComponent<TouchMove>();
		move.enabled = false;
		
		share_camera.enabled=true;
		share_camera.transform.position = new Vector3(-5,-20,-59.78322f);
		TouchMove sharemove = share_camera.GetComponent<TouchMove>();
		sharemove.enabled = true;
		sharemove.StateSet(false);
		background_classes.transform.localPosition = new Vector3(2.5f,0,24.8f);
		FunctionBtnCancel ();
		
	
	}
	
	private void FunctionBtnCancel()
    {
        GameObject dialogue= GameObject.FindWithTag("GoodsDialogue");
        BtnCancel_shop cancel = dialogue.GetComponentInChildren<BtnCancel_shop>();       
        cancel.ReleaseFunction();
        
        BtnBack_shop.renderer.enabled = true;
        BtnBack_shop.collider.enabled = true;
    }
}
