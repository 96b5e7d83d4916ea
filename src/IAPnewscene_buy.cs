/*
 * Buy button for the new scene. Press plays sound 74. Release sets the AnBuyScene purchase type
 * and moves that panel into view at (0,0,10).
 */
using UnityEngine;

public class IAPnewscene_buy : BtnNormalBase 
{
	// Use this for initialization
	void Start () 
	{
        BaseStart();
	}
	
	// Update is called once per frame
	void Update () 
	{
        BaseUpdate();
	}
	public override void PushFunction()
	{
		Audio audio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
		audio.PlayOneShot(74);
	}
	
	public override void ReleaseFunction()
	{

        GameObject anbuyscene = GameObject.FindWithTag("AnBuyScene");
        if (anbuyscene)
        {
            AnBuyScene anbuy = anbuyscene.GetComponent<AnBuyScene>();
            // 521 is the same number IAPnewscene stores under NewSceneClock and SceneClockMask
            // checks. The call is skipped when no AnBuyScene object is active.
            anbuy.SetBuyType(521);
            anbuyscene.transform.localPosition = new Vector3(0, 0, 10);
        }
	}
}
