/*
 * Item button whose release only sets TempValue.fillSpeedUp; SaveDataFunction stores the given
 * count under props_RescueCar.
 */
using UnityEngine;

public class ItemBtnSpeedUp : ItemBtnBase
{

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
		}

		public override void ReleaseFunction ()
		{

				TempValue.fillSpeedUp = true;
		
					
		}
		
		public override void SaveDataFunction (int num)
		{
				PlayerPrefs.SetInt ("props_RescueCar", num);
		}

}
