/*
 * Reads the distance display every frame to pop distance milestone messages and, once per run, a
 * tag for reaching the saved best distance.
 */
using System;
using UnityEngine;
using System.Linq;
public class RewardInGame : MonoBehaviour {
	
	// Use this for initialization
    private Numbers disScoreInTime; 

  
    public AnimReward rewardlog;
    public HigherDisTag higherdis;
    /// <summary>
    /// Milestone distances used only in the range above 2000 and up to 30000.
    /// </summary>
    private int[] sectionInDis;
    private int rewardlogDis;
    private bool rewardlogMax;
	void Start () {
        disScoreInTime = GameObject.FindGameObjectWithTag("DisScore").GetComponent<Numbers>();
        sectionInDis = new int[] { 2500, 4000, 5000, 7000, 10000, 15000, 20000, 25000, 30000 };
        // -1 matches no real distance, so the first milestone is not mistaken for one already
        // shown.
        rewardlogDis = -1;
        rewardlogMax = false;
	}
	
	// Update is called once per frame
	void Update () {
        int distance = disScoreInTime.number;
        ShowDistanceMilestone(distance);
        ReachMaxDis(distance);
	}
    /// <summary>
    /// Adds the given number of corns to the saved CornScore balance.
    /// </summary>
    private void GetRewardCorns(int corns_nums)
    { 
        PlayerPrefs.SetInt("CornScore" ,PlayerPrefs.GetInt("CornScore",0) + corns_nums);
    }
    private void ShowDistanceMilestone(int distance)
    {
        // The same distance can last for several frames; remembering the last one shown stops
        // repeated pop-ups.
        if (rewardlogDis == distance)
        { return; }
        
        // Below 2000, every multiple of 500 counts (500, 1000, 1500); exactly 2000 matches none of
        // the branches.
        if (distance > 0 && distance < 2000)
        {
            if (distance % 500 == 0)
            {
                rewardlog.SetDistanceLog(distance);
                rewardlog.RewardblankShow();
                rewardlogDis = distance;
            }
        }
        else if ((2000 < distance) && (distance <= 30000))
        {
            if (sectionInDis.Contains(distance) ){
                rewardlog.SetDistanceLog(distance);
                rewardlog.RewardblankShow();
                rewardlogDis = distance;
            }
        }
        else if(distance > 30000)
        {
            // Above 30000, each further 5000 counts: 35000, 40000 and so on.
            if ((distance - 30000) % 5000 == 0)
            {
                rewardlog.SetDistanceLog(distance);
                rewardlog.RewardblankShow();
                rewardlogDis = distance;
            }
        }
        else
        {
        }
    }
    private void ReachMaxDis(int distance)
    {
        if (rewardlogMax)
        { return; }
        // Requires a stored best distance above 0. The tag shows the first time the run equals or
        // passes it, and rewardlogMax blocks it after that.
        if (distance >= PlayerPrefs.GetInt("BestDis",0) && PlayerPrefs.GetInt("BestDis",0) > 0)
        {
            rewardlogMax = true;
            higherdis.ShowHigherDisTag();
            Debug.Log("Reward:......"+distance);
        }
    }

}
