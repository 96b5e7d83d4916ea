using UnityEngine;

/// <summary>
/// On release, moves the parent to local position (0, -60, 0) and maps TempValue.anBuyType to a
/// product key. The key is passed to the Android activity's onGoogleWellet method through Unity's
/// AndroidJavaClass bridge.
/// </summary>
public class BtnGoogleWallet : BtnNormalBase {

	void Start () {
		BaseStart ();
	}
	
	void Update () {
		BaseUpdate ();
	}
	
	public override void PushFunction()
	{
		Audio audio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
		audio.PlayOneShot(74);
	}
	
	public override void ReleaseFunction()
	{
		transform.parent.localPosition = new Vector3 (0, -60, 0);
		
		
	int type = TempValue.anBuyType;
	
	// The using blocks dispose of both Java references once the call returns.
	using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
    {
        using(AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            string tmpKey = string.Empty;
            // Types 1 to 7 pick the keys ending in 01 to 07. Any other type falls to the default,
            // tmpKey keeps its initial value, and the call is still made.
            switch (type) {
                case 1:
                    tmpKey = "cornriderbuy01";
                    break;
                case 2:
                    tmpKey = "cornriderbuy02";
                    break;
                    case 3:
                    tmpKey = "cornriderbuy03";
                    break;
                    case 4:
                    tmpKey = "cornriderbuy04";
                    break;
                case 5:
                    tmpKey = "cornriderbuy05";
                    break;
                    case 6:
                    tmpKey = "cornriderbuy06";
                    break;
                case 7:
                    tmpKey = "cornriderbuy07";
                    break;
                default:

                    break;
            }
            
            currentActivity.Call("onGoogleWellet", tmpKey);
        }
    }
	}
}
