/*
 * Item button that, on release, gives the Player's Car shock wheels and sets ShockAbsorberNum to
 * 50 times a multiplier read once in Start. SaveDataFunction stores the given count under
 * props_ShockAbsorber.
 */
using UnityEngine;

public class ItemBtnShockAbsorber : ItemBtnBase
{
		private GameObject propertyObj;
		private float propertyData;
		
		void Start ()
		{
				// The multiplier comes from the tagged PropertyAppend object if there is one, and
				// defaults to 1 otherwise.
				propertyObj = GameObject.FindWithTag("PropertyAppend");
				if(propertyObj){
						PropertyAppend propertyAppend = propertyObj.GetComponent<PropertyAppend>();
						propertyData = propertyAppend.append_shockcount;	
				}else{
						propertyData = 1;
				}
				BaseStart ();
		}
		
		void Update ()
		{
				BaseUpdate ();
		}
		

		public override void PushFunction ()
		{
				
		}

		public override void ReleaseFunction ()
		{
				Audio sound = GameObject.FindWithTag ("Audio").GetComponent<Audio>();
				sound.PlayOneShot (45);
		
				GameObject player = GameObject.FindWithTag("Player");
				
				Car car = player.GetComponent<Car>();
				
				car.addCarShockWheels(true);
				
				// Convert.ToInt32 rounds to nearest with ties to even, so a multiplier of 1.25
				// gives 62.5, saved as 62.
				PlayerPrefs.SetInt("ShockAbsorberNum", System.Convert.ToInt32(50 * propertyData));
				
		}
		
		public override void SaveDataFunction (int num)
		{
				PlayerPrefs.SetInt ("props_ShockAbsorber", num);
		}

}
