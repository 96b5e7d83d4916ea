/*
 * Button that plays sound 74 when pressed. On each release it calls either showAdView or
 * hideAdView on the current Android activity through UnityPlayer, alternating between them and
 * starting with show.
 */
using UnityEngine;

public class adtest : BtnNormalBase {
	
	/// <summary>
	/// This flag records which call the next release will make; it does not check whether an ad is
	/// actually on screen.
	/// </summary>
	private bool isAdShow = true;

	// Use this for initialization
	void Start () {
		BaseStart ();
	}
	
	// Update is called once per frame
	void Update () {
		BaseUpdate ();
	}
	
	public override void PushFunction () {
		Audio myAudio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
		myAudio.PlayOneShot(74);
	}
	
	public override void ReleaseFunction () {
		

		if (isAdShow) {
					
			// The using blocks dispose the Java class and activity references after each call.
			using (AndroidJavaClass jo = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
				using (AndroidJavaObject jb = jo.GetStatic<AndroidJavaObject> ("currentActivity")) {
					jb.Call ("showAdView", string.Empty);
				}
			}
			isAdShow = false;
		} else {
			
			using (AndroidJavaClass jo = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
				using (AndroidJavaObject jb = jo.GetStatic<AndroidJavaObject> ("currentActivity")) {
					jb.Call ("hideAdView", string.Empty);
				}
			}
		 	
			isAdShow = true;
		}
	}
}
