/*
 * Main state for NumbersController. Each frame it turns the car's z travel since entry into the
 * distance display and a score with a growing distance bonus. When the distance crosses into a new
 * multiple of MyValues.changeSceneDis, it picks the next stage type on LandsController00. Without
 * NewSceneClock set to 521, it alternates the first two stages; otherwise the saved AllThrough and
 * ThirdThrough flags choose between a fixed early order and random picks. Enter must run before
 * Execute, since it caches the scene objects and start position that Execute reads.
 */
using System;
using UnityEngine;

public class NumbersController_NormalState : State<NumbersController> {

    private Numbers score;
    private Numbers disScore;
    private GameObject carGameObject;
    private LandsController00 landsController;

    private int isAllThrough;
    private int isThirdThrough;

    private float startPositionZ;


    /// <summary>
    /// Singleton, so the cached objects and flags are shared by every entity in this state and are
    /// refreshed on each Enter.
    /// </summary>
    private static NumbersController_NormalState instance;
    public static NumbersController_NormalState Instance()
    { 
        if(null == instance)
        {
            instance = new NumbersController_NormalState();
        }
        return instance;
    }
    public override void Enter(NumbersController Entity)
    {
        isAllThrough = PlayerPrefs.GetInt("AllThrough",0);
        isThirdThrough = PlayerPrefs.GetInt("ThirdThrough",0);
        GameObject tempGameObject = GameObject.FindWithTag("LandController");
        landsController = tempGameObject.GetComponent<LandsController00>();
        tempGameObject = GameObject.FindWithTag("DisScore");
        disScore = tempGameObject.GetComponent<Numbers>();
        tempGameObject = GameObject.FindWithTag("Score");
        score = tempGameObject.GetComponent<Numbers>();
        carGameObject = GameObject.FindWithTag("Player");
        // Cast to int, so the start point drops any fraction; distances are whole units counted
        // from it.
        startPositionZ = (int)(carGameObject.transform.position.z);
    }

    public override void Execute(NumbersController Entity)
    {
        
        TempValue.dis = (int)(carGameObject.transform.position.z - startPositionZ);
        disScore.number =  TempValue.dis;
        disScore.setNumber();
        // Base score is 13 per unit plus the AppendDistanceScore bonus. At 7500 units that is
        // 97500 + 1200 = 98700.
        score.number = TempValue.dis * 13 + AppendDistanceScore(TempValue.dis);
        // Capped at 99999999, so the display never exceeds eight digits.
        if (score.number > 99999999)
        {
            score.number = 99999999;
        }
        score.setNumber();

        // Integer division gives the number of whole step lengths covered. The rest of the method
        // runs only on the frame this number changes to a nonzero value.
        int step = disScore.number / MyValues.changeSceneDis;
        if (Entity.curCount == step || step == 0)
        {
            //zero is the first count ,so don't start a new result; 
            return;
        }
        // curCount is updated before the mid-scene check, so a step reached during a break is used
        // up and not retried afterwards.
        Entity.curCount = step;
        
        if (GameObject.FindWithTag("MidScene"))
        {//如果是中场动画之中，则什么都不做。
            return;
        }
        // Unless NewSceneClock holds 521, only stages 0 and 1 are used. Step 1 gives 1 and saves
        // NightSceneClock; later even steps give 0 and odd ones give 1.
        if(PlayerPrefs.GetInt("NewSceneClock",0) != 521){
            switch (step)
            { 
                case 0:
                    landsController.nextLandsType = 0;
                    break;
                case 1:
                    landsController.nextLandsType = 1;
                    PlayerPrefs.SetInt("NightSceneClock", 1);
                    break;
                default:
                    if (step % 2 == 0)
                    {
                        landsController.nextLandsType = 0;
                    }
                    else {
                        landsController.nextLandsType = 1; 
                    }
                    break;
            }
            
            return;
        }
        // First run: steps 1, 2 and 4 pick stages 1, 2 and 3 in order. Step 3 picks randomly and
        // saves ThirdThrough, and step 5 picks randomly and saves both flags.
        if (isAllThrough == 0 && isThirdThrough == 0)
        {
            // Random.value lies in [0, 1], so this is in [0, 2]. Adding 1 when curLandsType is not
            // above it moves the pick past the current stage: current 1 with 0.5 gives stage 0,
            // while current 1 with 1.3 becomes 2.3 and gives stage 2.
            float realityIndex = UnityEngine.Random.value * 2 ;
            switch (step)
            {
                case 0:
                    landsController.nextLandsType = 0;
                    break;
                case 1:
                    landsController.nextLandsType = 1;
                    break;
                case 2: 
                    landsController.nextLandsType = 2;
                    break;
                case 3:
                    isThirdThrough = 1;
                    PlayerPrefs.SetInt("ThirdThrough", 1);
                    if (landsController.curLandsType <= realityIndex)
                    {
                        realityIndex++;
                    }
                    if (realityIndex >= 0 && realityIndex < 1)
                    {
                        landsController.nextLandsType = 0;
                    }
                    else if (realityIndex >= 1 && realityIndex < 2)
                    {
                        landsController.nextLandsType = 1;
                    }
                    else
                    {
                        landsController.nextLandsType = 2;
                    }
                    break;
                case 4:
                    landsController.nextLandsType = 3;
                    break;
                case 5:
                    // Step 3 may have been skipped in a transition; the all-through state needs
                    // both flags, else no branch below picks a stage again.
                    isThirdThrough = 1;
                    PlayerPrefs.SetInt("ThirdThrough", 1);
                    isAllThrough = 1;
                    PlayerPrefs.SetInt("AllThrough", 1);
                    if (landsController.curLandsType <= realityIndex)
                    {
                        realityIndex++;
                    }
                    if (realityIndex >= 0 && realityIndex < 1)
                    {
                        landsController.nextLandsType = 0;
                    }
                    else if (realityIndex >= 1 && realityIndex < 2)
                    {
                        landsController.nextLandsType = 1;
                    }
                    else
                    {
                        landsController.nextLandsType = 2;
                    }
                    break;
                default:
                    break;

            }
        }
        else if (isAllThrough == 0 && isThirdThrough != 0)
        {
            // Third step already passed: step 4 still gives stage 3, step 5 saves AllThrough and
            // draws randomly, and other steps draw randomly among stages 0 to 2.
            float realityIndex = UnityEngine.Random.value * 2;
            if (step == 4)
            {
                landsController.nextLandsType = 3;
            }
            else if (step == 5)
            {
                isAllThrough = 1;
                PlayerPrefs.SetInt("AllThrough", 1);
                if (landsController.curLandsType <= realityIndex)
                {
                    realityIndex++;
                }

                if (realityIndex >= 0 && realityIndex < 1)
                {
                    landsController.nextLandsType = 0;
                }
                else if (realityIndex >= 1 && realityIndex < 2)
                {
                    landsController.nextLandsType = 1;
                }
                else
                {
                    landsController.nextLandsType = 2;
                }
            }
            else if (step != 4)
            {
                if (landsController.curLandsType <= realityIndex)
                {
                    realityIndex++;
                }
                if (realityIndex >= 0 && realityIndex < 1)
                {
                    landsController.nextLandsType = 0;
                }
                else if (realityIndex >= 1 && realityIndex < 2)
                {
                    landsController.nextLandsType = 1;
                }
                else
                {
                    landsController.nextLandsType = 2;
                }
            }
        }
        else if (isAllThrough != 0 && isThirdThrough != 0)
        {
            // All stages unlocked: draws in [0, 3] with the same shift past the current stage,
            // giving 0 to 3. For example, current 2 with 2.4 becomes 3.4 and gives stage 3.
            float realityIndex = UnityEngine.Random.value * 3;
            if (landsController.curLandsType <= realityIndex)
            {
                realityIndex++;
            }
            if (realityIndex >= 0 && realityIndex < 1)
            {
                landsController.nextLandsType = 0;
            }
            else if (realityIndex >= 1 && realityIndex < 2)
            {
                landsController.nextLandsType = 1;
            }
            else if (realityIndex >= 2 && realityIndex < 3)
            {
                landsController.nextLandsType = 2;
            }
            else
            {
                landsController.nextLandsType = 3;
            }
        }
    }

    public override void Exit(NumbersController Entity)
    {

    }
    /// <summary>
    /// Returns true, so every telegram is reported as handled without any action.
    /// </summary>
    public override bool OnMessage(NumbersController Entity, Telegram telegram)
    {
        return true;
    }

    /// <summary>
    /// Each full 3000-unit band k, counting from 0, earns 0.2 × k per unit. The first term sums the
    /// full bands and the second covers the partial band. At 7500, number is 2: the full bands give
    /// 600 × 2 × 1 × 0.5 = 600, the 1500 remainder gives 1500 × 2 × 0.2 = 600, total 1200.
    /// </summary>
    private int AppendDistanceScore(int distance)
    {
        int CommonLength = 3000;
        int number = distance / CommonLength;
        float rewardRatio = 0.2f;
        return (int)(CommonLength *  rewardRatio * number * (number - 1) * 0.5f + (distance - CommonLength * number) * number * rewardRatio);
    }
}
