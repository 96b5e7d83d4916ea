/*
 * Switches the shop to another goods section on push rather than release. It closes any open
 * dialogue and runs BtnCancel_shop's release to clear the selection. It then sets the goods
 * camera's TouchMove viewLimit to -28, calls StateSet(false), swaps the background texture and
 * moves the camera to z -210.
 */
using UnityEngine;

public class BtnCharacters : BtnNormalBase {

	public GameObject background_classes;
	public Texture nextbackground;
	public Camera goods_camera;
	
	void Start () {

		BaseStart ();
	}
	
	
	void Update () {
		BaseUpdate ();
	}
	
	public override void PushFunction()
	{
		Audio audio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
		audio.PlayOneShot(74);
		
		TempValue.staticShopView = false;
		GameObject dialogue;
		dialogue = GameObject.FindWithTag("GoodsDialogue");
		dialogue.transform.position =  new Vector3(-25,-20,-270);
		
		FunctionBtnCancel ();
		
		TouchMove goodsmove = goods_camera.GetComponent<TouchMove>();
		goodsmove.viewLimit = -28;
		goodsmove.StateSet(false);
		
		background_classes.renderer.material.mainTexture = nextbackground;
		goods_camera.transform.localPosition = new Vector3(-5,-20,-210);
	}
	
	public override void ReleaseFunction()
	{
		
	}
	
	 private void FunctionBtnCancel()
    {
        GameObject dialogue= GameObject.FindWithTag("GoodsDialogue");
        // The cancel button is looked up among the dialogue's children, so it must sit under the
        // object tagged GoodsDialogue.
        BtnCancel_shop cancel = dialogue.GetComponentInChildren<BtnCancel_shop>();       
        cancel.ReleaseFunction();

    }
}
