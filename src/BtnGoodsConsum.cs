using UnityEngine;

/// <summary>
/// Button for a consumable item. Every frame it shows the count saved under good_name, capped at 99
/// for display, and hides the FadeGoodsNumTag objects when the count is zero or less. On release it
/// shows the limit tag if 99 are held. Otherwise it opens the purchase dialogue: it creates a fresh
/// note, copies the price into it and lets PayNote choose the pay or get-more prompt from the
/// CornScore balance. It then tags itself CurrConsumGood and stores its name in TempValue so
/// BtnBuy_shop knows what to buy.
/// </summary>
public class BtnGoodsConsum : BtnGoodsBase {
	
	public GameObject goods_note;
	private GameObject dialogueView;
	private GameObject goods_camera;
	public GameObject note_position;
	public GameObject goods_Num;
	
	public GameObject[] FadeGoodsNumTag;
	public GameObject LimitTag;
	
	void Start () {
		dialogueView = GameObject.FindWithTag("GoodsDialogue");
	
		goods_camera = GameObject.FindWithTag("Showcase");
		BaseStart ();
	}
	
	void Update () {
		BaseUpdate ();
		SetGoodsCount();
	}
	
	public override void PushFunction()
	{}
	
	public override void ReleaseFunction()
	{
		Numbers num = goods_Num.GetComponentInChildren<Numbers>();
		// This reads the displayed number, which SetGoodsCount caps at 99, so any saved count of
		// 99 or more blocks the dialogue.
		if(num.number >= 99 )
		{
			CantGetMoreThis();
			return;
		}
		
		GameObject temp;
		// Only one note is kept: any object already tagged GoodsNote is destroyed before the new
		// one is created.
		temp = GameObject.FindWithTag("GoodsNote");
		if(temp)
		{
			Destroy(temp);
		}
		temp = (GameObject)Instantiate(goods_note);
		
		PriceNum _num =note_price.GetComponent<PriceNum>();
		PriceTag p = good_price.GetComponent<PriceTag>();
		_num.number = p.good_price;
		_num.setNumber();
		
		temp.transform.parent = note_position.transform.parent;
		PayNote ();
		temp.transform.position = note_position.transform.position;

		// The dialogue is placed 10 units left of the Showcase object and 2.3 units lower on z, at
		// the Showcase height.
		dialogueView.transform.position = new Vector3 (goods_camera.transform.position.x - 10, goods_camera.transform.position.y, goods_camera.transform.position.z - 2.3f);
		TempValue.staticShopView = true;
		TempValue.good_name = good_name;
		
		tag = "CurrConsumGood";
	}
	public override void PayNote()
	{
		note_equip = note_more.transform.parent.GetComponentInChildren<note_equip>();
		note_equip.SetHide();
		PriceTag p = good_price.GetComponent<PriceTag>();
		if(PlayerPrefs.GetInt("CornScore") - p.good_price >= 0)
		{
			note_pay.renderer.enabled = true;
			note_more.renderer.enabled = false;
		}else{
			note_pay.renderer.enabled = false;
			PriceNum num = note_price.GetComponent<PriceNum>();
			num.setHide(false);
			note_more.renderer.enabled = true;
		}
	}
	
	public void SetGoodsCount()
	{
		
		Numbers num = goods_Num.GetComponentInChildren<Numbers>();
		
		num.number = PlayerPrefs.GetInt(good_name,0);
		
		if ( num.number > 99 ){
		
			num.number = 99;
		}
		
		num.setNumber();
		
		if ( num.number <= 0 ){
		
			FadeGameObjects( FadeGoodsNumTag, false);
		
		} else{
			FadeGameObjects( FadeGoodsNumTag, true );
		}
	}
	
	private void FadeGameObjects( GameObject[] gameObjects, bool isVisible){
		
		for( int i = 0 ; i <= gameObjects.Length -1; i ++){
			gameObjects[i].renderer.enabled = isVisible;
		}
	}
	
	private void CantGetMoreThis(){
		LimitTag.transform.position = new Vector3 (goods_camera.transform.position.x - 10, goods_camera.transform.position.y, goods_camera.transform.position.z);
		LimitTagView limitView = LimitTag.GetComponent<LimitTagView>();
		limitView.enterTime = Time.time;
		TempValue.staticShopView = true;
	}
}
