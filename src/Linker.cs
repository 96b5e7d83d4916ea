/*
 * Persistent object that stores whether the user is authenticated and shows a loaded score on the
 * HighestScore display.
 */
using UnityEngine;

public class Linker:MonoBehaviour{
	void Start () {
		DontDestroyOnLoad(this);
	}
	void Update () {
	}
	public void UserAuthenticated(string msg){
		// Any text other than exactly "true" counts as not authenticated.
		if(msg.Equals("true")){
			
			TempValue.userAuthenticated=true;

		}else{
			TempValue.userAuthenticated = false;
		}
	
			
	}
	public void LoadScore(string msg){
		int cloudScore=0;
		// Text that fails to parse leaves the score at 0.
		int.TryParse(msg,out cloudScore);
		GameObject cloudScoreNumber=GameObject.FindWithTag("HighestScore");
		
		if(cloudScoreNumber){
			Numbers cloudScoreNumbers=cloudScoreNumber.GetComponent<Numbers>();
			cloudScoreNumbers.number = cloudScore;
			cloudScoreNumbers.setNumber();
		}
		
	}
}
