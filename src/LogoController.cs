/*
 * Splash scene that loads the "start" level in the background while the logo plays. Once loading
 * is done and 9 seconds have passed, it shrinks both logos and then loads "menu".
 */
using UnityEngine;
using System.Collections;

public class LogoController : MonoBehaviour {
	public GameObject logo;
	public GameObject logoBack;
	public GameObject alnoviaSoft;
	private bool loadFinish;
	private bool sweepTwice=false;
	private bool noScale=true;
	// Use this for initialization
	IEnumerator Start () {
		Invoke("SweepTwice",9.0f);
		iTween.FadeTo(alnoviaSoft, iTween.Hash("delay",3.5f, "time", 1.0f, "alpha",1));
		// Loading begins 0.2 s in, after the first frames have shown.
		yield return new WaitForSeconds(0.20f);
		Application.backgroundLoadingPriority= ThreadPriority.High;
		AsyncOperation async = Application.LoadLevelAsync("start");
		yield return async;
		Debug.Log("Loading complete");
		loadFinish=true;
	}
	
	// Update is called once per frame
	void Update () {
		// Both conditions gate the exit: loading done at 4 s means scaling at 9 s, loading done at
		// 12 s means scaling at 12 s; noScale makes it run once.
		if(loadFinish&&sweepTwice&&noScale){
			noScale=false;
			iTween.ScaleTo(logo, iTween.Hash("time",0.5f, "scale",logo.transform.localScale/2,"easetype", iTween.EaseType.easeInBack));
			iTween.ScaleTo(logoBack, iTween.Hash("time",0.5f, "scale",logoBack.transform.localScale/2,"easetype", iTween.EaseType.easeInBack));
			// Serves as a 0.5 s timer whose oncomplete calls LoadGameMenu, timed with the shrink.
			iTween.MoveTo(gameObject, iTween.Hash("time",0.5f,"oncomplete","LoadGameMenu"));
		}
	}
	void SweepTwice(){
		sweepTwice=true;
	}
	void LoadGameMenu(){
		Application.LoadLevel("menu");
		Destroy(gameObject);
	}
}
