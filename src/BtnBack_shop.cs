/*
 * Shop back button. Pressing plays sound 75. Releasing clears the shop-view flag, moves the goods
 * dialog to its parking position and loads the menu scene.
 */
using UnityEngine;

public class BtnBack_shop : BtnNormalBase {
	
	// Use this for initialization
	void Start () {
        if (Camera.mainCamera.aspect > 1.6f)
        {
        }
        base.BaseStart();
	}
	
	// Update is called once per frame
	void Update () {
        base.BaseUpdate();
	}
    public override void PushFunction()
    {
        // 返回商店的主界面
        Audio audio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
        audio.PlayOneShot(75);
    }
    public override void ReleaseFunction()
    {
        TempValue.staticShopView = false;
        GameObject goodsDialogue = GameObject.FindWithTag("GoodsDialogue");
        // Moving the dialog to this fixed point is how the shop hides it; BtnBack_shop1 parks it
        // at the same position.
        goodsDialogue.transform.position = new Vector3(-25f, -20, -270);
        Application.LoadLevel("menu");
    }
}
