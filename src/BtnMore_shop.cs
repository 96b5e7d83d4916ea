using UnityEngine;

/// <summary>
/// On release, closes the goods dialogue and moves to another goods section. It sets the goods
/// camera's TouchMove viewLimit to -34, calls StateSet(false), swaps the background and places the
/// camera at z -240. BtnCharacters does the same with -28 and z -210, but on push.
/// </summary>
public class BtnMore_shop : BtnNormalBase {

	public Camera goods_camera;
	public GameObject background_classes;
	public Texture nextbackground;

	void Start () {
	
		BaseStart ();
	}
	
	void Update () {
		BaseUpdate ();
	}
	
	public override void PushFunction()
	{
		
	}
	
	public override void ReleaseFunction()
	{
		TempValue.staticShopView = false;
		
		GameObject dialogue;
		dialogue = GameObject.FindWithTag("GoodsDialogue");
		dialogue.transform.position =  new Vector3(-25,-20,-270);
		
		TouchMove move = goods_camera.GetComponent<TouchMove>();
		move.viewLimit = -34;
		move.StateSet(false);
		
		background_classes.renderer.material.mainTexture = nextbackground;
		goods_camera.transform.localPosition = new Vector3(-5,-20,-240);
		
	}
}
