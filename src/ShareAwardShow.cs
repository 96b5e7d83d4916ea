/*
 * Reward popup for sharing from the shop. ShowTime counts shares per day of the year and grants 50
 * corns for each of the first 10 that day. After that it shows only successTips. Update hides the
 * popup 3.5 seconds after it was shown.
 */
using UnityEngine;
using System;

public class ShareAwardShow : MonoBehaviour {
	public GameObject awardTips;
	public GameObject mask;
	public GameObject successTips;
	private float startTime;

	void Start () 
	{
		startTime = -1;
	}

	void Update () 
	{
		// startTime of -1 means nothing is showing.
		if(startTime >= 0 && Time.time - startTime > 3.5f)
		{
			renderer.enabled = false;
			awardTips.renderer.enabled  = false;
			mask.collider.enabled = false;
			successTips.renderer.enabled = false;
			startTime = -1;
		}
	}
	
	void ShowTime()
	{
		startTime = Time.time;
		int countInShop = PlayerPrefs.GetInt("ShareCountInShop",0);
		// The default of -1 never matches a DayOfYear, which runs from 1 to 366. The first share
		// ever therefore takes the new-day branch.
		int shareShopShowTime = PlayerPrefs.GetInt("ShareShopShowTime",-1);
		if(shareShopShowTime == DateTime.Now.DayOfYear)
		{
			PlayerPrefs.SetInt("ShareCountInShop",countInShop+1);
			int limit = 10;
			// The count has already been raised by this share. For example, a previous count of 9
			// becomes 10 and still rewards, while 10 becomes 11 and does not.
			if(PlayerPrefs.GetInt("ShareCountInShop",0) <= limit)
			{
				renderer.enabled = true;
				awardTips.renderer.enabled = true;
				mask.collider.enabled = true;
				successTips.renderer.enabled = false;
				
				PlayerPrefs.SetInt("ShareShopShowTime",DateTime.Now.DayOfYear);
				PlayerPrefs.SetInt("CornScore",PlayerPrefs.GetInt("CornScore", 0) + 50);
			}else{
				renderer.enabled = true;
				mask.collider.enabled = true;
				awardTips.renderer.enabled = false;
				successTips.renderer.enabled = true;
			}
		}else
		{
			// A new day restarts the count at 1, stores today's day number and grants the reward.
			PlayerPrefs.SetInt("ShareCountInShop",1);
			renderer.enabled = true;
			awardTips.renderer.enabled = true;
			mask.collider.enabled = true;
			successTips.renderer.enabled = false;
			
			PlayerPrefs.SetInt("ShareShopShowTime",DateTime.Now.DayOfYear);
			PlayerPrefs.SetInt("CornScore",PlayerPrefs.GetInt("CornScore", 0) + 50);
		}
	}
}
