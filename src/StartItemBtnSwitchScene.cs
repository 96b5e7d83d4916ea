/*
 * Start item that switches the next land. ItemFunction clicks, counts a use in
 * SwitchSceneItemUsedTimes, chooses the next land type on LandsController00, and sets
 * TempValue.propused and isItemsToSwitchScene. SaveDataFunction stores the count under
 * props_SkipScene.
 */
using UnityEngine;

public class StartItemBtnSwitchScene : StartItemBtnBase
{

		void Start ()
		{
				BaseStart ();
		}
		
		void Update ()
		{
				BaseUpdate ();
		}
		
		public override void ItemFunction ()
		{
				Audio sound = GameObject.FindWithTag ("Audio").GetComponent<Audio>();
				sound.PlayOneShot (74);
				PlayerPrefs.SetInt ("SwitchSceneItemUsedTimes", PlayerPrefs.GetInt ("SwitchSceneItemUsedTimes", 0) + 1);
		
				
				
						GameObject landController = GameObject.FindWithTag ("LandController");
			
						LandsController00 landsController = landController.GetComponent<LandsController00> ();

					// Only once ThirdThrough is set: picks a next land other than the current one, from
					// four types when AllThrough is set too, else from three. Otherwise nextLandsType is
					// left as it is.
					if(PlayerPrefs.GetInt ("ThirdThrough", 0) == 1 && PlayerPrefs.GetInt("AllThrough",0) == 1){
						// randomLand lies in [0,3], and adding 1 at or above the current type
						// skips it. For example, with current land 2, a value of 2.5 becomes 3.5
						// and gives land 3, while 1.2 stays land 1.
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
						// With three types, a value of 1 or more is raised past current land 0, so
						// 1.9 becomes 2.9 and gives land 2.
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
					
						// Both flags are set even when neither preference branch chose a next
						// land.
						TempValue.propused = true;
			
						TempValue.isItemsToSwitchScene = true;
				
		}
		
		public override void SaveDataFunction (int num)
		{
				PlayerPrefs.SetInt("props_SkipScene",num);
		}

}
