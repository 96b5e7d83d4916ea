/*
 * Static bridge to native code. Two methods call functions bound from __Internal, which resolve to
 * code linked into the app itself. The others reach Unity's current Android activity through
 * UnityPlayer and call a Java method on it by name.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class iOSShareLink{

	
	[DllImport("__Internal")]private static extern void _iapConnectionCancel();
	[DllImport("__Internal")]private static extern void _buyNewScene();

	/// <summary>
	/// Each named share helper passes its own platform number with scene type 1 and a score of 0.
	/// </summary>
	public static void ShareFaceBook(){
		ShareInGame(1, 1, 0);
	}
	public static void ShareTwitter(){
		ShareInGame(2, 1, 0);
	}
	public static void ShareSina(){
		ShareInGame(3, 1, 0);
	}
	public static void ShareTencent(){
		ShareInGame(4, 1, 0);
	}
	public static void CancelIAPconnect(){
		_iapConnectionCancel();
	}
	public static void ShareInGame(int platformType, int shareSceneType, int shareScore){
		// The using blocks dispose the Java references after each call.
		using (AndroidJavaClass javaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject obj = javaClass.GetStatic<AndroidJavaObject>("currentActivity")) {
				obj.Call("showShareView", platformType, shareSceneType, shareScore);
			}
		}
	}
	/// <summary>
	/// Does nothing, so pause-screen sharing has no effect.
	/// </summary>
	public static void ShareInPause(int platformType, int shareSceneType, int landType){
	}
	public static void ShareInShopShow(int platformType, int shareSceneType, int shareType){
		using (AndroidJavaClass javaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject obj = javaClass.GetStatic<AndroidJavaObject>("currentActivity")) {
				// Same call as ShareInGame; only the meaning of the third argument differs.
				obj.Call("showShareView", platformType, shareSceneType, shareType);
			}
		}
	}
	public static void BuyNewScene(){
		_buyNewScene();
	}
	public static void AdViewShow(){
		using (AndroidJavaClass javaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject obj = javaClass.GetStatic<AndroidJavaObject>("currentActivity")) {
				// MidsceneAd calls this when a layer 23 collider enters its trigger with isAdShow
				// set. The empty string is passed as the single argument.
				obj.Call("showAdView", "");
			}
		}
	}
	public static void AdViewHide(){
		using (AndroidJavaClass javaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject obj = javaClass.GetStatic<AndroidJavaObject>("currentActivity")) {
				obj.Call("hideAdView", "");
			}
		}
	}
}
