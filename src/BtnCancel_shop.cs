/*
 * Closes the goods dialogues and drops the current selection when released. It clears
 * TempValue.staticShopView and moves GoodsDialogue and ShowGoodsDialogue back to their resting
 * positions at z -270. It also untags any goods button carrying one of the four Curr tags, so
 * BtnBuy_shop finds nothing to buy. BtnCharacters and BtnMore_shop1 call this release directly to
 * reset the shop.
 */
using UnityEngine;

public class BtnCancel_shop : BtnNormalBase {

	void Start () {
		BaseStart ();
	}
	
	void Update () {
		BaseUpdate ();
	}
	
	public override void PushFunction()
	{}
	
	public override void ReleaseFunction()
	{
		Audio audio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
		audio.PlayOneShot(74);
        TempValue.staticShopView = false;
		
		GameObject dialogue;
		dialogue = GameObject.FindWithTag("GoodsDialogue");
		if (dialogue)
		{
			// Only z is compared, so a dialogue already at z -270 keeps its x and y even if they
			// differ.
			if(dialogue.transform.position.z != -270)
			{
				dialogue.transform.position = new Vector3 (-25, -20, -270);
			}
		}
		GameObject showdialogue;
		showdialogue = GameObject.FindWithTag("ShowGoodsDialogue");
		if (showdialogue)
		{
			if(showdialogue.transform.position.z != -270)
			{
				showdialogue.transform.position = new Vector3 (-25, -50, -270);
			}
		}
		
		GameObject forevergood =GameObject.FindWithTag("CurrForeverGood");
		if(forevergood)
		{
			forevergood.tag = "Untagged";
		}
			
		GameObject consumables;
		consumables = GameObject.FindWithTag("CurrConsumGood");
		if(consumables)
		{
			consumables.tag = "Untagged";
		}
		
		GameObject skills;
		skills = GameObject.FindWithTag("CurrSkillsGood");
		if(skills)
		{
			skills.tag = "Untagged";
		}
		
		GameObject packages;
		packages = GameObject.FindWithTag("CurrGoodsPackage");
		if(packages)
		{
			packages.tag = "Untagged";
		}
		

        
		
	}
}
