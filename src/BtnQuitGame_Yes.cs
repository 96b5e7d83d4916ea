/*
 * Confirm button of the quit dialog, with FuncTag choosing the action. BtnRestartInPause sets
 * FuncTag to 1 before showing the dialog. Both valid actions resume normal time. Every release
 * ends by stopping the single-track audio.
 */
using UnityEngine;

public class BtnQuitGame_Yes : BtnNormalBase
{
		
		public int FuncTag = -1;//0:退出到主菜单； 1:重新开始游戏 
	
		void Start ()
		{
				BaseStart ();
		}
		
		void Update ()
		{
				BaseUpdate ();
		}
		

		public override void PushFunction ()
		{
				if (GameObject.FindWithTag ("Audio")) {
						Audio sound = GameObject.FindWithTag ("Audio").GetComponent<Audio>();
						sound.PlayOneShot (74);
				}
		}
	
		public override void ReleaseFunction ()
		{
				
				
				// This follows the same FirstLand rule as the menu-over button. With ThirdThrough
				// and AllThrough both 1, the current land is saved. With only ThirdThrough set,
				// land 3 is first replaced by a random land 0 to 2.
				if (FuncTag == 0){
					
					int thirdThrough = PlayerPrefs.GetInt("ThirdThrough",0);
					int allThrough = PlayerPrefs.GetInt("AllThrough",0);
					
					if (thirdThrough == 1 && allThrough == 1){
						
						PlayerPrefs.SetInt("FirstLand",TempValue.curLandsType);
					}
					else if (thirdThrough == 1 && allThrough != 1){
						
						if (TempValue.curLandsType == 3){
							// randomRoad lies in [0,3]; for example, 0.4 gives land 0 and 2.9
							// gives land 2.
							float randomRoad = Random.value * 3;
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
					// The quit is confirmed in the pause, so time resumes here too.
					Time.timeScale = 1;
				}else if(FuncTag == 1){
					Application.LoadLevel ("game");
					
					Time.timeScale = 1;
				}else{
					// Any other FuncTag, such as the default -1, only logs here, and the audio
					// below is still stopped.
					Debug.Log("error:FuncTag error");
				}
				
				AudioSingle cs = GameObject.FindWithTag("SingleAudio").GetComponent<AudioSingle>();
				cs.StopAudio();
		}

}
