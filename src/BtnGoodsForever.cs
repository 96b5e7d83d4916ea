using UnityEngine;

/// <summary>
/// Button for a one-time item, whose kind is given by objectType 0, 1 or 2 and whose choice is
/// given by objectDemo. A saved count above zero under good_name marks it bought, checked in Start
/// and every frame, and its price object is then destroyed. Each frame GetCurrentPlayer shows
/// CurrentObjectTag when this item is the saved choice. On release it opens ShowGoodsDialogue and
/// tags itself CurrForeverGood. PayNote then shows the purchase button with a pay or get-more
/// prompt, or the equip button if already bought; SetCurrentPlayer saves the choice.
/// </summary>
public class BtnGoodsForever : BtnGoodsBase {
	
	public GameObject goods_note;
	private GameObject dialogueView;
	private GameObject goods_camera;
	public GameObject note_position;
	public bool hasBuyed = false;
	//goodType
	public int objectType;
	public int objectDemo;
	
	public GameObject CurrentObjectTag;
	private int savedDemo;
	private bool hasEquipped;
	
	private GameObject btnPurchase;
	private GameObject btnEquip;

	void Start () {
		// hasBuyed may already be set on the component, in which case the price is removed even
		// with no saved count.
		if(hasBuyed)
		{
			Destroy(good_price);
		}
		if (PlayerPrefs.GetInt(good_name,0) > 0)
		{
			hasBuyed = true;
			Destroy(good_price);
		}
		dialogueView = GameObject.FindWithTag("ShowGoodsDialogue");
		goods_camera = GameObject.FindWithTag("Showcase");
		
		btnPurchase = GameObject.FindWithTag("PurchaseBtn");
		btnEquip = GameObject.FindWithTag("EquipBtn");
		BaseStart ();
	}
	
	void Update () {
		if (PlayerPrefs.GetInt(good_name,0) > 0)
		{
			hasBuyed = true;
			// good_price is destroyed at most once; on later frames it compares as null and is
			// skipped.
			if (good_price)
			{
				Destroy(good_price);
			}
		} 
		GetCurrentPlayer();
		BaseUpdate ();
	}
	
	public override void PushFunction()
	{}
	
	public override void ReleaseFunction()
	{
		GameObject temp;
		temp = GameObject.FindWithTag("GoodsNote");
		if (temp)
		{
			Destroy(temp);
		}
		
		temp = (GameObject)Instantiate(goods_note);
		
		temp.transform.parent = note_position.transform.parent;
		PayNote ();
		temp.transform.position = note_position.transform.position;

		dialogueView.transform.position = new Vector3 (goods_camera.transform.position.x - 10, goods_camera.transform.position.y, goods_camera.transform.position.z);
		TempValue.staticShopView = true;
		TempValue.good_name = good_name;
		
		tag = "CurrForeverGood";
	
			// For an unbought item the price is copied into the note and PayNote runs a second
			// time. For a bought one there is no price object left to read.
			if(!hasBuyed)
			{
			PriceNum num =note_price.GetComponent<PriceNum>();
			PriceTag p = good_price.GetComponent<PriceTag>();
			num.number = p.good_price;
			num.setNumber();
			PayNote ();}
	
		else
		{
		
		}
	}
	public override void PayNote()
	{
		note_equip = note_more.transform.parent.GetComponentInChildren<note_equip>();
		if(!hasBuyed)
		{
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
		btnPurchase.renderer.enabled = true;
		btnPurchase.collider.enabled = true;
		btnEquip.renderer.enabled = false;
		btnEquip.collider.enabled = false;
		}else{
			btnPurchase.renderer.enabled = false;
			btnPurchase.collider.enabled = false;
			btnEquip.renderer.enabled = true;
			btnEquip.collider.enabled = true;
			
			note_equip.SetShow();
			
			note_pay.renderer.enabled = false;
			PriceNum num = note_price.GetComponent<PriceNum>();
			num.setHide(false);
			note_more.renderer.enabled = false;
		}
	}
	
	public void SetCurrentPlayer()
	{
		//0::car  1::char  2::wheel
		switch(objectType)
		{
		case 0:
			// Saving objectDemo under the key for its type is what GetCurrentPlayer reads back, so
			// on the next frame the marker moves to this button and off the others of the same
			// type.
			PlayerPrefs.SetInt("CurrentCar",objectDemo);
			break;
		case 1:
			PlayerPrefs.SetInt("CurrentCharacter",objectDemo);
			break;
		case 2:
			PlayerPrefs.SetInt("CurrentWheels",objectDemo);
			break;
		}
	}
	/// <summary>
	/// Runs every frame. CurrentObjectTag is shown only on the button whose objectDemo matches the
	/// saved choice. With nothing saved, objectDemo 0 counts as chosen. An objectType outside 0 to
	/// 2 keeps the previous savedDemo.
	/// </summary>
	public void GetCurrentPlayer()
	{
		switch(objectType)
		{
		case 0:
			savedDemo = PlayerPrefs.GetInt("CurrentCar",0);
			break;
		case 1:
			savedDemo = PlayerPrefs.GetInt("CurrentCharacter",0);
			break;
		case 2:
			savedDemo = PlayerPrefs.GetInt("CurrentWheels",0);
			break;
		}
		if ( savedDemo == objectDemo)
		{
			CurrentObjectTag.renderer.enabled = true;
			
				hasEquipped = true;
			
		}
		else{
			CurrentObjectTag.renderer.enabled = false;
			
				hasEquipped = false;
			
		}
	}
}
