/*
 * Returns to the main menu when this button fires. The Btn state machine is set up in Start and
 * stepped each frame, and it calls BtnFunc. Before loading the menu scene, BtnFunc records the
 * land the menu should start on in the FirstLand preference. It then restores normal time and
 * stops the single-track audio.
 */
using UnityEngine;
using System;

public class BtnMenuOver : Btn
{
		
		void Start ()
		{
				tag = "BtnMenuOver";
				SetID (12, this);
			    setStateMachine ();
				
		}
		
		void Update ()
		{
				// Frame counts 0 and 1 are skipped, so the state machine is first stepped on frame
				// 2.
				if(Time.frameCount < 2){
					return;
				}
				m_pStateMachine.SMUpdate ();
		}
	
		
		public override void BtnFunc ()
		{
				
				Audio sound = GameObject.FindWithTag ("Audio").GetComponent<Audio>();
				sound.PlayOneShot (74);
				int thirdThrough = PlayerPrefs.GetInt("ThirdThrough",0);
				int allThrough = PlayerPrefs.GetInt("AllThrough",0);
				
				// When ThirdThrough is not 1, neither branch runs and FirstLand keeps its saved
				// value.
				if (thirdThrough == 1 && allThrough == 1){
					
					PlayerPrefs.SetInt("FirstLand",TempValue.curLandsType);
				}
				else if (thirdThrough == 1 && allThrough != 1){
					
					if (TempValue.curLandsType == 3){
						// Random.value lies in [0,1], so randomRoad lies in [0,3]. For example,
						// 1.7 gives land 1, and only exactly 3 reaches the last branch and gives
						// land 2.
						float randomRoad = UnityEngine.Random.value * 3;
						if (randomRoad >= 0 && randomRoad < 1){
			
							TempValue.curLandsType = 0;
						}
						else if (randomRoad >= 1 && randomRoad < 2){
							
							TempValue.curLandsType = 1;
						}
						else {
							
							TempValue.curLandsType = 2;
						}
					}
				
				PlayerPrefs.SetInt("FirstLand",TempValue.curLandsType);
				}
				
				Application.LoadLevel ("menu");
				// Time may still be frozen by the pause; the menu runs at normal speed.
				Time.timeScale = 1;
				
				AudioSingle cs = GameObject.FindWithTag("SingleAudio").GetComponent<AudioSingle>();
				cs.StopAudio();
				
		}
}
