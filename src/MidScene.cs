/*
 * Drives the break between two stage sections as the camera approaches and passes this object
 * along z. A state field steps from approach (0) to the break itself (7) to done (8). On entering
 * the break it hides the game GUI, stops every boss from tracking, resets the car and grants a
 * corn reward. While the car passes, it swaps the background and sprites to
 * TempValue.nextLandsType and lets that stage's boss track again. Once the camera is far enough
 * past, it restores the GUI, car speed limits and music; TempValue.inMidScene is true in between.
 */
using UnityEngine;

public class MidScene : MonoBehaviour {

    public GameObject switchSceneBtn;
    /// <summary>
    /// 0 means approaching, 7 means inside the break, and 8 means finished; only these three values
    /// are assigned.
    /// </summary>
    private int state = 0;
    /// <summary>
    /// Keeps the stage swap to a single time, even though state 7 runs every frame.
    /// </summary>
    private bool isChanged = false;
    private bool audioPlayed = false;
    // Use this for initialization
    void Start () {
        isChanged = false;
        audioPlayed = false;
    }
	
	// Update is called once per frame
	void Update () {
        // Positive while this object is still ahead of the camera; it shrinks as the camera moves
        // forward and goes negative once passed.
        float dis = this.gameObject.transform.position.z - Camera.main.transform.position.z;
        switch (state)
        {
            case 0:
                float disToBoss = disInBossAndThis();
                // Bosses are stopped once they are within 53 units behind this point. When
                // curLandsType is out of range, disInBossAndThis returns 0, which also meets this
                // test.
                if (disToBoss < 53f)
                {
                    BossFrozenPositionZ();
                }
                // Fires at 48 units from the camera, before the 40-unit audio cue in state 7, so
                // the break is set up before its sound plays.
                if (dis < 48f)
                {
                    // Asset unloading and garbage collection run once here, at the moment the
                    // break starts.
                    Resources.UnloadUnusedAssets();
                    System.GC.Collect();
                    RewardInMidScene();   // 奖励玉米到奖池
                    state = 7;
                    TempValue.inMidScene = true;
                    GameObject gameGUI = GameObject.FindWithTag("GamingGUI");
                    GamingGUI gameguiScript = gameGUI.GetComponent<GamingGUI>();
                    gameguiScript.Hide();
                    controlBossInLevel(false);
                    GameObject car = GameObject.FindWithTag("Player");
                    Car carScript = car.GetComponent<Car>();
                    carScript.Reset();
                    // A fixed top speed of 20 applies for the length of the break; it is set back
                    // to -1 when the break ends.
                    carScript.priority2MaxSpeed = 20f;
                    GameObject mouse = GameObject.FindWithTag("partOfMouse"); // 丧失金身
                    if (mouse)
                    {
                        Destroy(mouse);
                        // Removing the shield object is also reported to the shield indicator
                        // entity through the message dispatcher.
                        MessageDispatcher.Instance().DispatchMessage(0f, 0, (int)EntityType.Table_ShieldIndicator, (int)MessageType.MSG_Shield_dissAppear, null);
                    }
                }
                break;
            case 7:
                // audioPlayed keeps the music pause and sound 60 to a single time, even though
                // this branch runs every frame.
                if (dis < 40f && !audioPlayed)
                {
                    audioPlayed = true;
                    Audio audio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
                    audio.audio.Pause();
                    audio.PlayOneShot(60);
                }
                // Every WarningLeft object is destroyed on each frame of the break, so any that
                // appear meanwhile are cleared too.
                GameObject[] warninglefts = GameObject.FindGameObjectsWithTag("WarningLeft");
                if(warninglefts.Length != 0)
                {
                    for (int i = warninglefts.Length - 1; i >= 0; i--)
                    {
                        Destroy(warninglefts[i]);
                    }
                }
                GameObject car1 = GameObject.FindWithTag("Player");
                // Measured from the car, not the camera; it reaches zero when the car draws level
                // with this object.
                float disFromCar = this.gameObject.transform.position.z - car1.transform.position.z;
                
                // The break ends at 65 units behind the camera; after state 8 is set, later frames
                // do nothing.
                if (dis < -65f)
                {
                    state = 8;
                    TempValue.inMidScene = false;
                    GameObject gameGUI = GameObject.FindWithTag("GamingGUI");
                    GamingGUI gameguiScript = gameGUI.GetComponent<GamingGUI>();
                    gameguiScript.Show();
                    Car carScript = car1.GetComponent<Car>();
                    carScript.changingSceneAddSpeed = -1; 
                    carScript.priority2MaxSpeed = -1f;
                    
                    
                    // The skip-scene button is spawned only when at least one props_SkipScene is
                    // owned and ThirdThrough has been saved.
                    if (PlayerPrefs.GetInt("props_SkipScene", 0) > 0 && PlayerPrefs.GetInt("ThirdThrough", 0) != 0)
                    {
                        GameObject.Instantiate(switchSceneBtn);
                    }
                    // Music resumes only when an Audio object exists and the saved volume is above
                    // a near-zero threshold.
                    if (GameObject.FindWithTag("Audio") && PlayerPrefs.GetFloat("musicVol", 1) > 0.002f)
                    {
                        
                        Audio audio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
                        audio.audio.Play();
                    }
                }

                if (disFromCar <= 0 && !isChanged)
                {
                    isChanged = true;
                    // throughMidScene counts breaks passed. The background, level sprites and
                    // tracked boss all switch to nextLandsType at this point.
                    TempValue.throughMidScene++;
                    GameObject background = GameObject.FindWithTag("BackGround");
                    Dusk_Tree dusk_tree = background.GetComponent<Dusk_Tree>();
                    dusk_tree.ChangeLevelBg(TempValue.nextLandsType);
                    GameObject spriteCont = GameObject.FindWithTag("CameraPerspective");
                    SpritesController spriteController = spriteCont.GetComponent<SpritesController>();
                    spriteController.AddSpritesInLevel(TempValue.nextLandsType);
                    controlBossInLevel(true);
                }
                
                break;
            case 8:
                break;
        }
    }
    /// <summary>
    /// With false, it hides every CoverObj renderer and turns tracking off on all four bosses. With
    /// true, it turns tracking on only for the boss of TempValue.nextLandsType (0 Sun, 1
    /// NightFrost, 2 GroundPig, 3 RainCloud) and does nothing for other values.
    /// </summary>
    private void controlBossInLevel(bool isTrack)
    {
        if (!isTrack)
        {
            GameObject[] covers = GameObject.FindGameObjectsWithTag("CoverObj");
            if (covers.Length >= 1)
            {
                for (int i = 0; i < covers.Length; i++)
                {
                    covers[i].renderer.enabled = false;
                }
            }
            // All four boss objects must be present in the scene whenever tracking is switched
            // off.
            GameObject boss1 = GameObject.FindWithTag("Sun");
            Sun sun = boss1.GetComponent<Sun>();
            sun.setTrack(false);
            GameObject boss2 = GameObject.FindWithTag("NightFrost");
            NightFrost nightfrost = boss2.GetComponent<NightFrost>();
            nightfrost.setTrack(false);
            GameObject boss3 = GameObject.FindWithTag("GroundPig");
            GroundPig groundpig = boss3.GetComponent<GroundPig>();
            groundpig.setTrack(false);
            GameObject boss4 = GameObject.FindWithTag("RainCloud");
            RainBoss rainboss = boss4.GetComponent<RainBoss>();
            rainboss.setTrack(false);
        }else if(isTrack){
            switch (TempValue.nextLandsType)
            { 
                case 0: 
                    GameObject boss1 = GameObject.FindWithTag("Sun");
                    Sun sun = boss1.GetComponent<Sun>();
                    sun.setTrack(true);
                    break;
                case 1:
                    GameObject boss2 = GameObject.FindWithTag("NightFrost");
                    NightFrost nightfrost = boss2.GetComponent<NightFrost>();
                    nightfrost.setTrack(true);
                    break;
                case 2: 
                    GameObject boss3 = GameObject.FindWithTag("GroundPig");
                    GroundPig groundpig = boss3.GetComponent<GroundPig>();
                    groundpig.setTrack(true);
                    break;
                case 3: 
                    GameObject boss4 = GameObject.FindWithTag("RainCloud");
                    RainBoss rainboss = boss4.GetComponent<RainBoss>();
                    rainboss.setTrack(true);
                    break; 
            }
        }
        
    }
    /// <summary>
    /// Returns this object's z minus the z of the current stage's boss, chosen by
    /// TempValue.curLandsType using the same tag order as controlBossInLevel.
    /// </summary>
    private float disInBossAndThis()
    { 
        float dis;
        switch (TempValue.curLandsType)
        {
            case 0: 
                GameObject boss = GameObject.FindWithTag("Sun");
                dis = this.gameObject.transform.position.z - boss.transform.position.z;
                break;
            case 1: 
                GameObject boss1 = GameObject.FindWithTag("NightFrost");
                dis = this.gameObject.transform.position.z - boss1.transform.position.z;
                break;
            case 2:
                GameObject boss2 = GameObject.FindWithTag("GroundPig");
                dis = this.gameObject.transform.position.z - boss2.transform.position.z;
                break;
            case 3: 
                GameObject boss3 = GameObject.FindWithTag("RainCloud");
                dis = this.gameObject.transform.position.z - boss3.transform.position.z;
                break;
            default:
                Debug.Log("curLandsTypeError");
                dis = 0;break;
        }
        return dis;
    }

    /// <summary>
    /// Only velocity is zeroed, on all four bosses regardless of stage, and this repeats every
    /// frame the distance test in state 0 holds.
    /// </summary>
    private void BossFrozenPositionZ()
    {
        GameObject boss = GameObject.FindWithTag("Sun");
        boss.rigidbody.velocity = new Vector3(0f, 0f, 0f);
        GameObject boss1 = GameObject.FindWithTag("NightFrost");
        boss1.rigidbody.velocity = new Vector3(0f, 0f, 0f);
        GameObject boss2 = GameObject.FindWithTag("GroundPig");
        boss2.rigidbody.velocity = new Vector3(0f, 0f, 0f);
        GameObject boss3 = GameObject.FindWithTag("RainCloud");
        boss3.rigidbody.velocity = new Vector3(0f, 0f, 0f);
    }
    /// <summary>
    /// When a prop was used, it clears propused and gives no reward this time. Otherwise, unless
    /// isItemsToSwitchScene is set, it shows a reward that grows by 100 with each break.
    /// </summary>
    private void RewardInMidScene()
    {
        if (TempValue.propused)
        {
            TempValue.propused = false;
        }
        else if (!TempValue.isItemsToSwitchScene)
        {
            // Postfix increment: the first reward uses rewardcount 0 and gives 100, the next gives
            // 200, then 300.
            int rewardCornNum = 100 + 100 * TempValue.rewardcount++;
            GameObject GUIgameobject = GameObject.FindGameObjectWithTag("GUICamera");
            // The amount goes to the AnimReward under the GUI camera for display. Without that
            // camera nothing is shown, but rewardcount has still advanced.
            if (GUIgameobject)
            {
                AnimReward animblank = GUIgameobject.GetComponentInChildren<AnimReward>();
                animblank.SetRewardCornsNum(rewardCornNum);
                animblank.RewardblankShow();
            }
            Debug.Log("Reward......InMidScene" + rewardCornNum);
        }
    
    }
}
