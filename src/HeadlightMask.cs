/*
 * Each frame, shows the renderer and enables the collider only while the saved CurrentCar is 7,
 * and hides both otherwise.
 */
using UnityEngine;

public class HeadlightMask : MonoBehaviour {

	void Start () 
	{
		
	}

	void Update () 
	{
		int curCarSelect = PlayerPrefs.GetInt("CurrentCar",0);			
		if(curCarSelect == 7)
		{
			MaskShow();
		}else
		{
			MaskHide();
		}
	}
	
	void MaskShow()
	{
		renderer.enabled = true;
		collider.enabled = true;
	}
	
	void MaskHide()
	{
		renderer.enabled = false;
		collider.enabled = false;
	}
}
