/*
 * Short-lived button for switching to another land, destroyed 5 seconds after Start or right after
 * its release. Release counts a use and picks a random next land type that differs from the
 * current one, using whichever land controller the scene has. It then lowers the props_SkipScene
 * stock without going below 0 and sets TempValue.isItemsToSwitchScene.
 */
using UnityEngine;

public class StartItemBtnMidSwitchScene : BtnNormalBase
{


	float enterTime;
	
	void Start ()
	{
		enterTime = Time.time;
		BaseStart ();
	}
	
	void Update ()
	{
		// Time.time does not advance while timeScale is 0, so the 5 second limit counts only
		// unpaused time.
		if(Time.time - enterTime > 5){
			Destroy(gameObject);
		}
		BaseUpdate ();
	}
	
	public override void PushFunction ()
	{
		Audio sound = GameObject.FindWithTag ("Audio").GetComponent<Audio>();
		sound.PlayOneShot (74);
	}
	
	public override void ReleaseFunction ()
	{
		PlayerPrefs.SetInt ("SwitchSceneItemUsedTimes", PlayerPrefs.GetInt ("SwitchSceneItemUsedTimes", 0) + 1);
		
		// When a MidScene object exists, LandsController00 is used, and only once the camera's z
		// is past the mid scene's. Before that point no next land is chosen, but the use is still
		// counted and the stock still lowered.
		if(GameObject.FindWithTag("MidScene")){
			if(Camera.mainCamera.transform.position.z - GameObject.FindWithTag("MidScene").transform.position.z > 0){
				GameObject landObject = GameObject.FindWithTag("LandController");
			
				LandsController00 landsController = landObject.GetComponent<LandsController00>();
			
				if(PlayerPrefs.GetInt ("ThirdThrough", 0) == 1 && PlayerPrefs.GetInt("AllThrough",0) == 1){
					// randomLand lies in [0,3] and is raised by 1 when it is at or above the
					// current type, which skips that type. For example, with current land 1, a
					// value of 1.4 becomes 2.4 and gives land 2, while 0.6 stays land 0.
					float randomLand = Random.value*3;
					if(landsController.curLandsType <= randomLand){
						randomLand += 1;
					}
					if (randomLand >= 0 && randomLand < 1){
			
						landsController.nextLandsType = 0;
					}else if (randomLand >= 1 && randomLand < 2){
						landsController.nextLandsType = 1;
					}else if (randomLand >= 2 && randomLand < 3){
						landsController.nextLandsType = 2;
					}
					else {
			
						landsController.nextLandsType = 3;
					}
				}else if(PlayerPrefs.GetInt ("ThirdThrough", 0) == 1 && PlayerPrefs.GetInt("AllThrough",0) != 1){
					// This is the same skip over three types, 0 to 2. For example, with current
					// land 0, a value of 0.3 becomes 1.3 and gives land 1.
					float randomLand = Random.value*2;
					if(landsController.curLandsType <= randomLand){
						randomLand += 1;
					}
					if (randomLand >= 0 && randomLand < 1){
			
						landsController.nextLandsType = 0;
					}else if (randomLand >= 1 && randomLand < 2){
						landsController.nextLandsType = 1;
					}else {
						landsController.nextLandsType = 2;
					}
				}
			}
		}else{
			// Without a MidScene object, the plain LandsController is used with the same selection
			// rules.
			GameObject landController = GameObject.FindWithTag("LandController");
			
			LandsController landsController = landController.GetComponent<LandsController>();
			
			if(PlayerPrefs.GetInt ("ThirdThrough", 0) == 1 && PlayerPrefs.GetInt("AllThrough",0) == 1){
				float randomLand = Random.value*3;
				if(landsController.curLandsType <= randomLand){
					randomLand += 1;
				}
				if (randomLand >= 0 && randomLand < 1){
		
					landsController.nextLandsType = 0;
				}else if (randomLand >= 1 && randomLand < 2){
					landsController.nextLandsType = 1;
				}else if (randomLand >= 2 && randomLand < 3){
					landsController.nextLandsType = 2;
				}
				else {
		
					landsController.nextLandsType = 3;
				}
			}else if(PlayerPrefs.GetInt ("ThirdThrough", 0) == 1 && PlayerPrefs.GetInt("AllThrough",0) != 1){
				float randomLand = Random.value*2;
				if(landsController.curLandsType <= randomLand){
					randomLand += 1;
				}
				if (randomLand >= 0 && randomLand < 1){
		
					landsController.nextLandsType = 0;
				}else if (randomLand >= 1 && randomLand < 2){
					landsController.nextLandsType = 1;
				}else {
					landsController.nextLandsType = 2;
				}
			}
		}

		// A missing or zero stock stays at 0 rather than going negative.
		int itemNumNow = PlayerPrefs.GetInt ("props_SkipScene", 0) - 1;
		if (itemNumNow < 0) {
				itemNumNow = 0;
		}
		PlayerPrefs.SetInt ("props_SkipScene", itemNumNow);
		
		TempValue.isItemsToSwitchScene = true;
		Destroy(gameObject);
	}
}
