/*
 * Builds the four in-game item buttons, one per slot from 0 to 3, from the saved props_ counts.
 * Each rebuild destroys every shown button. It then places a visible button at the slot's BtnPSs
 * position for a positive count, or one set 1.4 units back on z for zero. Start must run first,
 * since it sets the tag callers use and allocates showBtns.
 */
using UnityEngine;

public class ItemsController : MonoBehaviour {
	public Transform[] BtnPSs;
	public ItemBtnBase[] Btns;
	private ItemBtnBase[] showBtns;
	private int btnCount;


	// Use this for initialization
	void Start () {
		tag = "ItemsController";
		if(Camera.mainCamera.aspect>1.6f){
			for(int i=0;i<4;i++){
			}
		}

		showBtns=new ItemBtnBase[4];
		Initialization();
	}

	// Update is called once per frame
	void Update () {
	}
	public void Initialization(){
		CleanBtns();
		int num=PlayerPrefs.GetInt("props_CornRescue",0);
		SetBtnCount(0,num);
		num=PlayerPrefs.GetInt("props_CornProtection",0);
		SetBtnCount(1,num);
		num=PlayerPrefs.GetInt("props_ShockAbsorber",0);
		SetBtnCount(2,num);
		num=PlayerPrefs.GetInt("props_RescueCar",0);
		SetBtnCount(3,num);
	}
	public void CleanBtns(){
		btnCount=0;
		for(int i=0;i<4;i++){
			if(showBtns[i]){
				// Destroy is deferred to frame end, but the slot is cleared now so GetBtn builds a
				// new button at once.
				Destroy(showBtns[i].gameObject);
				showBtns[i]=null;
			}
		}
	}
	public ItemBtnBase GetBtn(int itemBtn_type){
		if(showBtns[itemBtn_type]==null){
			showBtns[itemBtn_type]=(ItemBtnBase)Instantiate(Btns[itemBtn_type]);
			showBtns[itemBtn_type].transform.position=BtnPSs[itemBtn_type].position;
			btnCount++;
			showBtns[itemBtn_type].transform.parent=transform;
		}
		return showBtns[itemBtn_type];
	}
	public ItemBtnBase GetHideBtn(int itemBtn_type){
		if(showBtns[itemBtn_type]==null){
			showBtns[itemBtn_type]=(ItemBtnBase)Instantiate(Btns[itemBtn_type]);
			Vector3 VPos =BtnPSs[itemBtn_type].position;
			VPos.z-=1.4f;
			showBtns[itemBtn_type].transform.position =VPos;
			btnCount++;
			showBtns[itemBtn_type].transform.parent=transform;
		}
		return showBtns[itemBtn_type];
	}
	public void SetBtnCount(int itemBtn_type,int count){
		if(count>0){
			// Only positive counts reach SetCount, and clamping keeps them positive, so its zero
			// branch never calls Initialization back from here.
			GetBtn(itemBtn_type).SetCount(count);
		}else{
			GetHideBtn(itemBtn_type);
		}
	}
}
