/*
 * Start-game button on the Btn state machine, where BtnPushFunc clicks on press and BtnFunc picks
 * the scene. Once the isTeached preference is 1, BtnFunc resets achievements for a new run and
 * loads the game. Otherwise it shows the loading screen and loads the teaching scene.
 */
using UnityEngine;

public class BtnPlay : Btn
{
		public GameObject pushAchievementGUI;		
		public GameObject teachingLoading;
	
		void Start ()
		{
				// This tag is the same one the in-game restart button uses.
				tag = "BtnRestart";
				SetID (6, this);
				setStateMachine ();
	
		}
		
		void Update ()
		{
				if(Time.frameCount < 2){
					return;
				}
				m_pStateMachine.SMUpdate ();
		}

		public override void BtnPushFunc ()
		{
				Audio sound = GameObject.FindWithTag ("Audio").GetComponent<Audio>();
				sound.PlayOneShot (74);
		}
	
		public override void BtnFunc ()
		{
				if (PlayerPrefs.GetInt("isTeached",0) == 1)
				{
					GameObject achievementObject = GameObject.FindWithTag("AchievementController");
					// The achievement controller is optional; without it, the ad view still shows
					// and the game scene still loads.
					if((achievementObject != null)){
						AchievementController aCon = achievementObject.GetComponent<AchievementController>();
						aCon.StartNewGameInit();
						aCon.PushAchievementOnboard(pushAchievementGUI);
					}
					iOSShareLink.AdViewShow();
					Application.LoadLevel ("game");
				}
				else
				{
					TempValue.isTeachScene = true;
					teachingLoading.transform.position = Vector3.zero;
					Application.backgroundLoadingPriority = ThreadPriority.High;
					Application.LoadLevel("teaching");
				}	
		}
		

}
