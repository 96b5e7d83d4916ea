/*
 * Logo intro: after 0.1 s the logo fades in from alpha 0 and grows from a fifth of its size. At 2
 * s the background sweeps once over 1.5 s, and from 4 s the mask sweep loops.
 */
using UnityEngine;

public class LoadingLogo : MonoBehaviour {
	public GameObject logoStart;
	public SweepLightOrig logoBack;
	public SweepLight logoMask;
	// Use this for initialization
	void Start () {
		iTween.FadeFrom(logoStart, iTween.Hash("delay",0.1f,"time",1.9f, "alpha",0));
		iTween.ScaleFrom(logoStart, iTween.Hash("delay",0.1f, "time",1.4f, "scale",logoStart.transform.localScale/5, "easetype", iTween.EaseType.easeOutElastic));
		Invoke("LogoStartSweep", 2.0f);
		Invoke("LogoMaskSweep", 4.0f);
		//test
		PlayerPrefs.SetInt("CornScore",88888888);
		PlayerPrefs.SetInt("NewSceneClock",521);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	private void LogoStartSweep () {
			logoBack.sweepTime=1.5f;
			logoBack.Sweep();
	}
	private void LogoMaskSweep () {
		logoMask.LoopSweep();
	}
}
