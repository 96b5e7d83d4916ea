/*
 * Start item button tagged BtnFlyStart: its item action clicks and dispatches MSG_Car_Fly, and
 * SaveDataFunction stores the count under props_HeadStart.
 */
using UnityEngine;

public class StartItemBtnCarFly : StartItemBtnBase
{

		void Start ()
		{
				tag = "BtnFlyStart";
				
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
				
				// Sends MSG_Car_Fly from entity 0 to entity 4 with no delay.
				MessageDispatcher.Instance ().DispatchMessage (0f, 0, 4, (int)MessageType.MSG_Car_Fly, null);
		}
		
		public override void SaveDataFunction (int num)
		{
				PlayerPrefs.SetInt("props_HeadStart",num);
		}

}
