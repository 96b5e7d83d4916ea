/*
 * Item button that, on release, plays its sound, adds one to BlockItemUsedTimes and spawns
 * functionPrefab. SaveDataFunction stores the given count under props_CornRescue.
 */
using UnityEngine;

public class ItemBtnBlockItemAdd : ItemBtnBase
{
    public GameObject functionPrefab;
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
				sound.PlayOneShot (47);
		
				// A missing BlockItemUsedTimes is read as 0, so the first use stores 1.
				PlayerPrefs.SetInt ("BlockItemUsedTimes", PlayerPrefs.GetInt ("BlockItemUsedTimes", 0) + 1);
				
				Object.Instantiate(functionPrefab);
	
		}
		
		public override void SaveDataFunction (int num)
		{
				PlayerPrefs.SetInt ("props_CornRescue", num);
		}

}
