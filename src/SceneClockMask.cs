/*
 * Once NewSceneClock holds 521, shows this mask, deactivates priceNum and hides priceTag. Nothing
 * here turns them back on.
 */
using UnityEngine;

public class SceneClockMask : MonoBehaviour 
{
	public GameObject priceNum;
	public GameObject priceTag;
	// Use this for initialization
	void Start () 
	{
		if(PlayerPrefs.GetInt("NewSceneClock",0) == 521)
		{
			renderer.enabled = true;
			priceNum.SetActive(false);
            priceTag.renderer.enabled = false;
		}
	}
	
	void Update()
	{
		// The same check runs every frame, so an unlock made while the scene is open takes effect
		// at once.
		if(PlayerPrefs.GetInt("NewSceneClock",0) == 521)
		{
			renderer.enabled = true;
			priceNum.SetActive(false);
            priceTag.renderer.enabled = false;
		}
	}

}
