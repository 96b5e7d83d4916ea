using UnityEngine;

/// <summary>
/// Button for a bundle of the items in goodslist, in the amounts in goodsnum. For Package_Car,
/// owning the first listed item marks the bundle bought, destroys its price and shows the gray
/// mask. That check runs in Start, every frame and after a purchase in BtnBuy_shop. SetPackageState
/// never marks Package_Props bought, but it is refused while any listed item is at 99 or more. On
/// release an unbought, unrefused bundle opens GoodsDialogue with the pay or get-more prompt and
/// tags itself CurrGoodsPackage. A bought one plays sound 94 and shows PackageLimit instead.
/// </summary>
public class BtnGoodsPackage : BtnGoodsBase {

	public GameObject goods_note;
	private GameObject dialogueView;
	private GameObject goods_camera;
	public GameObject note_position;
	public bool hasBuyed = false;
	public string[] goodslist;
	public int[] goodsnum;
	
	public GameObject PackageLimit;
	public GameObject graymask;
	bool isLimited = false;
	
	void Start () {
	
		if(graymask){
			graymask.renderer.enabled = false;
		}
		
		SetPackageState();
		dialogueView = GameObject.FindWithTag("GoodsDialogue");
		goods_camera = GameObject.FindWithTag("Showcase");
		BaseStart ();
	}
	
	void Update () {
		SetPackageState();
		BaseUpdate ();
	}
	
	public override void PushFunction()
	{}
	
	public override void ReleaseFunction()
	{
		// NumberLimitCheck already shows the limit tag when it sets isLimited, so returning is all
		// that is left to do here.
		if(good_name == "Package_Props")
		{
			NumberLimitCheck();
			if(isLimited)
			{
				return;
			}
		}
		
		if(!hasBuyed)
		{
			GameObject temp;
			temp = GameObject.FindWithTag("GoodsNote");
			if(temp)
			{
				Destroy(temp);
			}
			temp = (GameObject)Instantiate(goods_note);
			PriceNum num =note_price.GetComponent<PriceNum>();
			PriceTag p = good_price.GetComponent<PriceTag>();
			num.number = p.good_price;
			num.setNumber();
			temp.transform.parent = note_position.transform.parent;
			PayNote ();
			temp.transform.position = note_position.transform.position;
			dialogueView.transform.position = new Vector3 (goods_camera.transform.position.x - 10, goods_camera.transform.position.y, goods_camera.transform.position.z - 2.3f);
			TempValue.staticShopView = true;
			
			tag = "CurrGoodsPackage";
		}else{
		Audio audio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
			audio.PlayOneShot(94);
			CantGetThisPackage();
		}
			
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
	
	public void SetPackageState()
	{
		
		switch(good_name)
		{
			case "Package_Car":
				// Only goodslist[0] is checked, so Package_Car needs at least one entry.
				if(PlayerPrefs.GetInt(goodslist[0],0)>0)
				{
					hasBuyed = true;
					if(good_price){
						Destroy(good_price);
					}
					if(graymask){
						graymask.renderer.enabled = true;
					}
				}
				break;
			case "Package_Props":
				break;
		}
	
	}
	
	private void CantGetThisPackage(){
		PackageLimit.transform.position = new Vector3 (goods_camera.transform.position.x - 10, goods_camera.transform.position.y, goods_camera.transform.position.z);
		LimitTagView limitView = PackageLimit.GetComponent<LimitTagView>();
		limitView.enterTime = Time.time;
		TempValue.staticShopView = true;
	}
	
	private void NumberLimitCheck(){
		
		isLimited = false;
		// For example, goodslist {A, B} with saved counts 40 and 99 stops at B and refuses the
		// bundle; the 99 cap matches the one in BtnGoodsConsum.
		for(int i = 0 ; i < goodslist.Length ; i ++){
			int _num = PlayerPrefs.GetInt(goodslist[i] , 0);
			if(_num >= 99)
			{
				isLimited = true;
				break;
			}
		}
		if(isLimited){
			CantGetThisPackage();
			return;
		}
	}
}
