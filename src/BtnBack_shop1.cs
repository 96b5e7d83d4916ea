/*
 * Back button inside the shop that either returns to the game-over scene or restores the goods
 * list. Pressing already plays a sound, clears staticShopView and parks the purchase dialog.
 * Releasing, when not coming from game over, re-enables and shifts the goods camera, resets and
 * disables the share camera and its scrolling, resets the background and hides this button.
 */
using UnityEngine;

public class BtnBack_shop1 : BtnNormalBase
{
    public Camera goods_camera;
    public Camera share_camera;
    public GameObject background_classes;

    // Use this for initialization 
    private void Start()
    {
        if (Camera.mainCamera.aspect > 1.6f)
        {
        }
        base.BaseStart();
    }

    // Update is called once per frame 
    private void Update()
    {
        base.BaseUpdate();
    }

    public override void PushFunction()
    {
        // 玩家点击返回的声音
        Audio audio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
        audio.PlayOneShot(74);
        
        // 返回所有的界面
        TempValue.staticShopView = false; 
        
        // 点击后，让购买界面的图片隐去
        GameObject goodsDialogue = GameObject.FindWithTag("GoodsDialogue");
        goodsDialogue.transform.position = new Vector3(-25f, -20, -270);
    }

    public override void ReleaseFunction()
    {
        // TempValue.gameover_to_shop picks the exit: true goes back to the gameover scene, and
        // nothing else in this method runs.
        if (TempValue.gameover_to_shop)
        {
            Application.LoadLevel("gameover");
        }
        else
        {
            TempValue.staticShopView = false; 
            
            // 把购买界面的图片迁走，以便再次使用
            GameObject goodsDialogue = GameObject.FindWithTag("GoodsDialogue");
            goodsDialogue.transform.position = new Vector3(-25f, -20, -270);
            
            // 把goods摄像机开启
            goods_camera.enabled = true;
            // The goods camera moves 40 units down from wherever it is now, so each release shifts
            // it by the same amount again.
            goods_camera.transform.position = new Vector3(goods_camera.transform.position.x,
                goods_camera.transform.position.y - 40,
                goods_camera.transform.position.z);
            
            // 把分享摄像机关闭
            share_camera.enabled = false;
            // The share camera returns to a fixed start point, and its TouchMove is disabled so
            // only the goods list scrolls.
            share_camera.transform.position = new Vector3(-2f, 0, -59.78322f);
            TouchMove touchMove_share = share_camera.GetComponent<TouchMove>();
            touchMove_share.enabled = false;
            
            // 把背景类图片复位
            background_classes.transform.localPosition = new Vector3(-0.115f, 0, 0);
            
            // 把goodsscroll 状态设为stop_state
            TouchMove touchMove_goods = goods_camera.GetComponent<TouchMove>();
            touchMove_goods.enabled = true;
            // StateSet(false) puts the goods scroller in Stop_State, which returns to Moving_State
            // after 0.1 s; Moving_State's Enter then clears any leftover scroll momentum.
            touchMove_goods.StateSet(false);
            
            // 关掉该按钮
            this.renderer.enabled = false;
            this.collider.enabled = false;
        }
    }
}
