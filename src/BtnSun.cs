/*
 * Button on the Btn state machine that clicks if an Audio object exists and moves its parent panel
 * to y -60. When isOverUse is set, it places a tryAgain copy under the GUI camera at local x -14;
 * otherwise it resumes time.
 */
using UnityEngine;

public class BtnSun : Btn
{
		public bool isOverUse = false;
		public GameObject tryAgain;
	
		void Start ()
		{
				tag = "BtnSun";
				SetID(20, this);
			    setStateMachine ();
		}
		
		void Update ()
		{
				if(Time.frameCount < 2){
					return;
				}
				m_pStateMachine.SMUpdate ();
		}
	
		public override void BtnFunc ()
		{
				if (GameObject.FindWithTag ("Audio")) {
						Audio sound = GameObject.FindWithTag ("Audio").GetComponent<Audio>();
	
						sound.PlayOneShot (74);
				}
				
				transform.parent.position = new Vector3(0,-60,0);
				
		    if(isOverUse == true){
				GameObject temp = Object.Instantiate(tryAgain) as GameObject;
				
				GameObject GUICamera = GameObject.FindWithTag("GUICamera");
				temp.transform.parent = GUICamera.transform;
				temp.transform.localPosition = new Vector3(-14,0,0);
			
				
			}else{
				// On the isOverUse path, time scale is left unchanged while the tryAgain copy is
				// shown.
				Time.timeScale = 1;
			}
				
				
				
		}
}
