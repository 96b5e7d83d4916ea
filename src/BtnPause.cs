/*
 * Pause button on the Btn state machine. When it fires, it clicks, pauses the looped and main
 * audio if an Audio object exists, freezes time, moves the pause panel into view and shows btnSet.
 */
using UnityEngine;

public class BtnPause : Btn
{
		public GameObject btnSet;
		
		void Start ()
		{
				// The shared pause flag is cleared each time this button starts, so the scene
				// begins unpaused.
				TempValue.isPausing = false;
				tag = "BtnPause";
				SetID(7, this);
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
				if(GameObject.FindWithTag ("Audio")){
					Audio sound = GameObject.FindWithTag ("Audio").GetComponent<Audio>();
					sound.PlayOneShot(75);
					sound.PauseLoop(true);
					sound.audio.Pause();
				}
				GameObject paused = GameObject.FindWithTag ("PauseGUI");
	
				Time.timeScale = 0;
				paused.transform.localPosition = new Vector3 (5, 0, 0);
				
				btnSet.renderer.enabled = true;
				btnSet.collider.enabled = true;
				
		}
}
