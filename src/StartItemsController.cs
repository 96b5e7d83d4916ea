/*
 * Shows up to two start-of-run item buttons and destroys itself, along with the buttons parented
 * to it, 5 seconds after Initialization. Slot 0 is head start and slot 1 is skip scene. Each shows
 * if its saved count is positive or CornScore is at least 600, and skip scene also needs
 * ThirdThrough.
 */
using UnityEngine;

public class StartItemsController : MonoBehaviour {
	public Transform[] BtnPSs;
	public StartItemBtnBase[] Btns;
	private StartItemBtnBase[] showBtns;
	private int btnCount;
	private float enterTime;

	// Use this for initialization
	void Start () {
		tag = "StartItemsController";
		showBtns=new StartItemBtnBase[2];
		Initialization();
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.time-enterTime>5){
			Destroy(gameObject);
		}

	}
	public void Initialization(){

		int cornScore=PlayerPrefs.GetInt("CornScore",0);
		enterTime=Time.time;

		int num;
		num=PlayerPrefs.GetInt("props_HeadStart",0);
		if(num>0||cornScore>=600){
			SetBtnCount(0,num);
			btnCount++;
		}
		num=PlayerPrefs.GetInt("props_SkipScene",0);
		// && binds tighter than ||, so both sides require a nonzero ThirdThrough.
		if(num>0&&PlayerPrefs.GetInt("ThirdThrough",0)!=0||cornScore>=600&&PlayerPrefs.GetInt("ThirdThrough",0)!=0){
			SetBtnCount(1,num);
			btnCount++;
		}
		// A single button is centred at local zero; two use their BtnPSs positions. btnCount only
		// grows, so this relies on one call.
		if(btnCount ==1){
			for(int i=0;i<2;i++){
				if(showBtns[i]){
					showBtns[i].transform.localPosition =Vector3.zero;
					break;
				}
			}
		}else if(btnCount==2){
			for(int i=0;i<2;i++){
				showBtns[i].transform.localPosition =BtnPSs[i].localPosition;
			}
		}
	}
	public StartItemBtnBase GetBtn(int itemBtn_type){
		if(showBtns[itemBtn_type]==null){
			showBtns[itemBtn_type]=(StartItemBtnBase)Instantiate(Btns[itemBtn_type]);
			showBtns[itemBtn_type].transform.parent=transform;
		}
		return showBtns[itemBtn_type];
	}

	public void SetBtnCount(int itemBtn_type,int count){
			// A count of zero can reach here when the button is shown because of the score.
			GetBtn(itemBtn_type).SetCount(count);
	}
}
