/*
 * Persistent component that makes the screen follow the device each frame between left and right
 * landscape. Any other device orientation leaves the screen orientation as it is.
 */
using UnityEngine;
//这个类是放于固定在屏幕上变化的脚本，方向改变，屏幕也跟着变化
public class ScreenOrientationController : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.deviceOrientation==DeviceOrientation.LandscapeLeft){
			if(Screen.orientation!=ScreenOrientation.LandscapeLeft){
				Screen.orientation=ScreenOrientation.LandscapeLeft;
			}
		}else if(Input.deviceOrientation == DeviceOrientation.LandscapeRight){
			if(Screen.orientation!=ScreenOrientation.LandscapeRight){
				Screen.orientation=ScreenOrientation.LandscapeRight;
			}
		}
	}
}
