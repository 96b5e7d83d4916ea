/*
 * Completes a shop purchase when the buy button is released. The item is found by the tag its
 * goods button set when it opened the dialogue: CurrConsumGood, CurrSkillsGood or
 * CurrGoodsPackage. For each one found, the price on its PriceTag is checked against the CornScore
 * preference. If it is affordable, the count saved for the item goes up and the price is taken off
 * CornScore. If not, the BtnMore_shop1 screen opens through GetMore. Each found item loses its
 * tag, so a later press does not buy it again.
 */
using UnityEngine;

public class BtnBuy_shop : BtnNormalBase {
	public GameObject GetMore;
	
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
		// This clears the dialogue flag and moves the dialogue to the same position BtnCancel_shop
		// uses. It runs before any purchase branch, so it happens even when coins are short.
		TempValue.staticShopView = false; 
		GameObject dialogue;
		dialogue = GameObject.FindWithTag("GoodsDialogue");
		dialogue.transform.position =  new Vector3(-25,-20,-270);
		
		Audio audio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
		
		
		GameObject consumables;
		consumables = GameObject.FindWithTag ("CurrConsumGood");
		if(consumables)
		{
        	BtnGoodsConsum consum = consumables.GetComponent<BtnGoodsConsum>();
			PriceTag p =consum.good_price.GetComponent<PriceTag>();
			// An exact balance is allowed: 300 coins and a price of 300 leave 0, which passes,
			// while a price of 301 gives -1 and opens the GetMore screen.
			if(PlayerPrefs.GetInt("CornScore") - p.good_price >=0 )
			{
				
				audio.PlayOneShot(77);


				PlayerPrefs.SetInt(TempValue.good_name,PlayerPrefs.GetInt(TempValue.good_name,0) + 1);
				
				PlayerPrefs.SetInt("CornScore", PlayerPrefs.GetInt("CornScore") - p.good_price);
			} else {
				FunctionBtnMore ();
			}
			consumables.tag = "Untagged";
		}
		
		GameObject skills;
		skills = GameObject.FindWithTag("CurrSkillsGood");
		if(skills)
		{
			skills.tag = "Untagged";
			BtnGoodsSkills skill = skills.GetComponent<BtnGoodsSkills>();
			PriceTag p =skill.good_price.GetComponent<PriceTag>();
			if(PlayerPrefs.GetInt("CornScore") - p.good_price >=0 )
			{
				
				audio.PlayOneShot(77);
				PlayerPrefs.SetInt(TempValue.good_name,PlayerPrefs.GetInt(TempValue.good_name,0) + 1);
				
				PlayerPrefs.SetInt("CornScore", PlayerPrefs.GetInt("CornScore") - p.good_price);
			} else {
				FunctionBtnMore ();
			}
			// Skill levels are capped at 5, the level BtnGoodsSkills treats as fully bought, and
			// once it is reached the price tag is hidden.
			if(PlayerPrefs.GetInt(TempValue.good_name,0) >= 5)
			{
				PlayerPrefs.SetInt(TempValue.good_name,5);
				skill.hasBuyed = true;
				p = skill.good_price.GetComponent<PriceTag>();
			p.setHide();
			}
			
		}
		
		GameObject packages;
		packages = GameObject.FindWithTag("CurrGoodsPackage");
		if(packages)
		{
			packages.tag = "Untagged";
			BtnGoodsPackage package = packages.GetComponent<BtnGoodsPackage>();
			PriceTag _p = package.good_price.GetComponent<PriceTag>();
			if(PlayerPrefs.GetInt("CornScore") - _p.good_price >=0 ){
				audio.PlayOneShot(77);
				
				PlayerPrefs.SetInt("CornScore",PlayerPrefs.GetInt("CornScore") - _p.good_price);
				// goodslist and goodsnum are read by the same index, so goodsnum needs at least as
				// many entries as goodslist.
				for(int i=0;i<package.goodslist.Length;i++){
				PlayerPrefs.SetInt(package.goodslist[i], PlayerPrefs.GetInt(package.goodslist[i],0) + package.goodsnum[i] );
				}
				package.SetPackageState();
			} 
			else 
			{
				FunctionBtnMore ();
			}
		}
	}
	
	private void FunctionBtnMore()
    {
        BtnMore_shop1 more = GetMore.GetComponent<BtnMore_shop1>();
        more.ReleaseFunction();
    }
}
