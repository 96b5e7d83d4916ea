/*
 * Item button that plays its sound and spawns a cornProtected copy on release; SaveDataFunction
 * stores the given count under props_CornProtection.
 */
using UnityEngine;

public class ItemBtnCornProtection : ItemBtnBase
{
		public GameObject cornProtected;
		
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
				Audio sound = GameObject.FindWithTag ("Audio").GetComponent<Audio>();
				sound.PlayOneShot (43);
		
				Object.Instantiate(cornProtected);
	
		}
		
		public override void SaveDataFunction (int num)
		{
				PlayerPrefs.SetInt ("props_CornProtection", num);
		}

}
