/*
 * Button base for a start-of-game item whose count is stored in PlayerPrefs under PropName. It
 * shows the normal or pushed texture as input changes, and shows the price tag when the stored
 * count is zero or less. On release it applies PlusCount(-1), runs the subclass's ItemFunction,
 * and then destroys the object tagged StartItemsController.
 */
using UnityEngine;

public class StartItemBtnBase :  BtnBase{

	public Texture btn;
	public Texture pushBtn;
	public GameObject priceTag;
	public Numbers count;
	
	public string PropName;
	
	public StartItemBtnBase () {	
	}

	protected void BaseStart () {
		base.BaseStart ();
		if ( renderer )
			renderer.material.mainTexture = btn;
			
		int num = PlayerPrefs.GetInt (PropName , 0);
		
		if(num <= 0)
		{
			priceTag.SetActive(true);
		}
	}

	protected void BaseUpdate () {
		base.BaseUpdate ();
	}
	
	public override void Push () {
		if ( renderer )
		renderer.material.mainTexture = pushBtn;	
	}

	public override void MoveOut () {
		if ( renderer )
		renderer.material.mainTexture = btn;
	}
	
	public override void Release () {
		if ( renderer )
			renderer.material.mainTexture = btn;
			
		PlusCount (-1);
		ItemFunction ();
		
		GameObject startItemsController = GameObject.FindWithTag("StartItemsController");
		
		Destroy(startItemsController);
	}
	
	public virtual void ItemFunction () {
	}
	
	public virtual void SaveDataFunction (int num) {
		
	}
	
	public void SetCount (int num) {//设置道具数量标签
	
		// SaveDataFunction receives the value before clamping; only the displayed number is
		// limited to the range 0 to 99.
		SaveDataFunction (num);
		
		if (num < 0){
			num = 0;
		}
		else if (num > 99){
			num = 99;
		}
		count.number = num;
	}
	
	public void PlusCount (int num) {
	
		int curNum = PlayerPrefs.GetInt (PropName , 0);
		
		// If none are stored, the count is left unchanged and 600 is subtracted from the CornScore
		// preference instead; Release still runs ItemFunction afterwards.
		if(curNum > 0)
		{
			// For example, a stored count of 3 with num -1 gives 2.
			num = num + PlayerPrefs.GetInt (PropName , 0);
			SetCount (num);
		}
		else
		{
			
			PlayerPrefs.SetInt("CornScore",PlayerPrefs.GetInt("CornScore",0) - 600);
		}
	}
}
