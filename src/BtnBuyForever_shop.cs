/*
 * Buy button for permanent shop items. On release it hides the purchase options and takes the item
 * tagged CurrForeverGood. It then buys that item with stored corns, hands over to the get-more
 * button when corns are short, or just selects an item that is already owned. Ownership is saved
 * in PlayerPrefs under TempValue.good_name, and the corn balance under CornScore.
 */
using UnityEngine;

public class BtnBuyForever_shop : BtnNormalBase {
    public GameObject GetMore;
	// Use this for initialization
	void Start () {
        base.BaseStart();
	}
	
	// Update is called once per frame
	void Update () {
        base.BaseUpdate();
	}
    public override void PushFunction()
    {
        
    }
    public override void ReleaseFunction()
    {
        TempValue.staticShopView = false; 
        
        // 把购买选项图片消失
        GameObject showGoodsDialogue = GameObject.FindWithTag("ShowGoodsDialogue");
        // The options dialog is hidden by moving it to a fixed off-screen point, not by disabling
        // it.
        showGoodsDialogue.transform.position = new Vector3(-25f, -50, -270); 
        
        Audio audio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
        GameObject tempForeverGood = GameObject.FindWithTag("CurrForeverGood");
        if (tempForeverGood)
        {
            // Clearing the tag means a repeated release finds no current item and does nothing
            // until another item is tagged.
            tempForeverGood.tag = "Untagged";
            BtnGoodsForever btnGoodsForever = tempForeverGood.GetComponent<BtnGoodsForever>();
            if (!btnGoodsForever.hasBuyed)
            { // 第一次选择到了这个道具
                PriceTag pricetag = btnGoodsForever.good_price.GetComponent<PriceTag>();
                // The purchase goes through when the balance covers the price or more. For
                // example, 500 corns and a price of 300 leave 200.
                if ( PlayerPrefs.GetInt("CornScore", 0) - pricetag.good_price >= 0)
                {
                    audio.PlayOneShot(77);
                    PlayerPrefs.SetInt(TempValue.good_name, 1);
                    btnGoodsForever.hasBuyed = true;
                    if (btnGoodsForever.objectType == 0)
                    {//和车类别一样时

                        // Only items with objectType 0 increase the car_TotalNum counter.
                        PlayerPrefs.SetInt("car_TotalNum", PlayerPrefs.GetInt("car_TotalNum", 0) + 1);
                    }
                    
                    btnGoodsForever.SetCurrentPlayer();
                    PlayerPrefs.SetInt("CornScore", PlayerPrefs.GetInt("CornScore", 0) - pricetag.good_price);
                    pricetag.setHide();
                }
                else
                {// 玉米不够，推出商店  
                    // When corns are short, this calls ReleaseFunction on the BtnMore_shop1 found
                    // on GetMore directly.
                    FunctionBtnMore(); 
                }
            }
            else
            { // 买过了
                // An item already bought plays sound 94 and is made current again without
                // charging.
                audio.PlayOneShot(94);
                btnGoodsForever.SetCurrentPlayer();
            }
        }
    }
    private void FunctionBtnMore()
    {
        BtnMore_shop1 btnMoreInStore = GetMore.GetComponent<BtnMore_shop1>();
        btnMoreInStore.ReleaseFunction();
    }
}
