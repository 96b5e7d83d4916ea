/*
 * Item button that shows its pushed texture while held and its normal one otherwise. A release
 * spends one saved item and runs the subclass action through ReleaseFunction. SetCount keeps the
 * shown count within 0 to 99 and has ItemsController rebuild the buttons when the count hits zero.
 */
using UnityEngine;

public class ItemBtnBase : BtnBase {
	public Texture btn;
	public Texture pushBtn;
	public Numbers count;
	private float lastPush;
	public string PropName;
	protected void BaseStart () {
		base.BaseStart();
		if(renderer){
			renderer.material.mainTexture=btn;
		}
	}
	protected void BaseUpdate () {
		base.BaseUpdate();
	}
	public override void Push(){
		if(renderer){
			renderer.material.mainTexture=pushBtn;
		}
	}
	public override void MoveOut(){
		if(renderer){
			renderer.material.mainTexture=btn;
		}
	}
	public override void Release(){
		if(renderer){
			renderer.material.mainTexture=btn;
		}
		// Releases under 1.5 real seconds apart are ignored; lastPush starts at zero, so the first
		// 1.5 seconds after startup are ignored too.
		if((Time.realtimeSinceStartup-lastPush)<1.5f)return;
		lastPush=Time.realtimeSinceStartup;
		PlusCount(-1);
		ReleaseFunction();

	}
	public virtual void PushFunction(){
	}
	public virtual  void ReleaseFunction(){
	}
	public virtual void SaveDataFunction(int num){
	}
	/// <summary>
	/// SaveDataFunction gets the value before clamping: with 0 saved, PlusCount(-1) passes -1 on
	/// but shows 0.
	/// </summary>
	public void SetCount(int num){
		SaveDataFunction(num);
		if(num < 0)num=0;
		else if(num>99)num=99;
		count.number =num;
		count.setNumber();
		if(num==0){
			ItemsController itemsControl = GameObject.FindWithTag("ItemsController").GetComponent("ItemsController") as ItemsController;
			itemsControl.Initialization();
		}
	}
	public void PlusCount(int num){
		num =num+PlayerPrefs.GetInt(PropName,0);
		SetCount(num);
	}
}
