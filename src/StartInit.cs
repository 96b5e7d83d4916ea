using UnityEngine;

/// <summary>
/// Picks the starting land and saves it as FirstLand, based on the saved AllThrough and
/// ThirdThrough flags.
/// </summary>
public class StartInit : MonoBehaviour {

	// Use this for initialization
	void Start () {
		int randomLand=0;
		int AllThrough=PlayerPrefs.GetInt("AllThrough",0);
		int ThirdThrough=PlayerPrefs.GetInt("ThirdThrough",0);
		if(AllThrough==1&&ThirdThrough==1){
			// Random.value may be exactly 1, giving 4, which the else branch maps to 3; 0.6 gives
			// 2.4, so land 2.
			float curNum = Random.value*4;
			if(curNum>=0&&curNum<1){
				randomLand=0;
			}else if(curNum>=1&&curNum<2){
				randomLand=1;
			}else if(curNum>=2&&curNum<3){
				randomLand=2;
			}else{
				randomLand=3;
			}
		}else if(AllThrough!=1&&ThirdThrough==1){
			float curNum = Random.value*3;
			if(curNum>=0&&curNum<1){
				randomLand=0;
			}else if(curNum>=1&&curNum<2){
				randomLand=1;
			}else{
				randomLand=2;
			}

		}
		// With ThirdThrough not 1, no branch runs and land 0 is saved.
		PlayerPrefs.SetInt("FirstLand",randomLand);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
