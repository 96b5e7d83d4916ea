using UnityEngine;

/// <summary>
/// Button for an upgradable skill whose level is the count saved under good_name, capped at 5 by
/// BtnBuy_shop. Below level 5, each frame copies the skillsPrice entry for the current level into
/// the PriceTag and its number, so the next purchase charges that level's price. At level 5, Start
/// destroys the price and marks the skill bought. Releasing an unbought skill opens GoodsDialogue
/// with the pay or get-more prompt and tags the button CurrSkillsGood for BtnBuy_shop.
/// </summary>
public class BtnGoodsSkills : BtnGoodsBase {

	public GameObject goods_note;
	private GameObject dialogueView;
	private GameObject goods_camera;
	public GameObject note_position;
	public bool hasBuyed = false;
	public int[] skillsPrice;
	

	
	void Start () {
		if((PlayerPrefs.GetInt(good_name,0) >= 5))
		{
			hasBuyed = true;
			Destroy(good_price);
		}
		dialogueView = GameObject.FindWithTag("GoodsDialogue");
		goods_camera = GameObject.FindWithTag("Showcase");
		BaseStart ();
	}
	
	void Update () {
		// The price is refreshed only below level 5. At level 5 skillsPrice has no entry, and
		// good_price may have been destroyed in Start, so it must not be read.
		if(PlayerPrefs.GetInt(good_name,0) < 5)
		{
			PriceTag p = good_price.GetComponent<PriceTag>();
			// skillsPrice is indexed by level and needs entries for levels 0 to 4; at level 2, for
			// example, the price is skillsPrice[2].
			p.good_price = skillsPrice[PlayerPrefs.GetInt(good_name,0)];
			PriceNum price = good_price.GetComponentInChildren<PriceNum>();
			price.number = skillsPrice[PlayerPrefs.GetInt(good_name,0)];
			price.setNumber();
		}
		BaseUpdate ();
	}
	
	public override void PushFunction()
	{}
	
	public override void ReleaseFunction()
	{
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
			TempValue.good_name = good_name;
			
			tag = "CurrSkillsGood";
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
}
