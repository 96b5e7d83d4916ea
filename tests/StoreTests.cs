/*
 * Checks the purchase panel, payment buttons, IAP status tags, ad toggling and share calls.
 * Platform calls are recorded in AndroidJavaObject.Calls as a method name with its arguments,
 * which Calls flattens to "name:arg,arg" strings. IAP cancels are counted by a native function.
 * Button presses are also checked through the sound numbers the Audio played.
 */
using System.Linq;
using System.Runtime.InteropServices;
using UnityEngine;
using Xunit;

public class StoreTests : Scene {
	/// <summary>
	/// The counter is read before and after a press, and only the difference is asserted, so its
	/// starting value does not matter.
	/// </summary>
	[DllImport ("__Internal")] static extern int _iapCancelCount ();

	static string[] Calls () {
		return AndroidJavaObject.Calls.Select (c => c.Key + ":" + string.Join (",", c.Value)).ToArray ();
	}

	static AnBuyScene MakeBuyPanel () {
		GameObject panel = new GameObject ("AnBuyScene");
		panel.tag = "AnBuyScene";
		AnBuyScene buy = panel.AddComponent<AnBuyScene> ();
		buy.textMesh = new GameObject ("Text").AddComponent<tk2dTextMesh> ();
		return buy;
	}

	static IAPViewController MakeIapView () {
		IAPViewController view = new GameObject ("IAPView").AddComponent<IAPViewController> ();
		view.IAPSuccess = MakeObject ("Success", Vector3.zero, view.gameObject);
		view.IAPCancel = MakeObject ("Cancel", Vector3.zero, view.gameObject);
		view.ConnectionFailed = MakeObject ("Failed", Vector3.zero, view.gameObject);
		view.Contacting = MakeObject ("Contacting", Vector3.zero, view.gameObject);
		view.BtnCancel = MakeButton<BtnCancel_IAP> ("BtnCancel", new Vector3 (3, 0, 0), view.gameObject).gameObject;
		return view;
	}

	[Fact]
	public void SetBuyTypeMapsPacksAndNewSceneToTypesAndPrompts () {
		AnBuyScene buy = MakeBuyPanel ();
		int[] packs = { 5000, 16000, 80000, 120000, 280000, 500000 };
		string[] prices = { "0.99", "1.99", "6.99", "9.99", "19.99", "30.99" };
		for (int i = 0; i < packs.Length; i++) {
			buy.gameObject.SendMessage ("SetBuyType", packs [i]);
			Assert.Equal (i + 1, TempValue.anBuyType);
			Assert.Equal ("Pay " + prices [i] + "$ to get " + packs [i] + " Corns", buy.textMesh.shownText);
		}
		buy.gameObject.SendMessage ("SetBuyType", 521);
		Assert.Equal ("Pay 0.99$ to get New Scene", buy.textMesh.shownText);
		buy.gameObject.SendMessage ("SetBuyType", 42);
		Assert.Equal (7, TempValue.anBuyType);
		Assert.Equal ("Pay 0.99$ to get 5000 Corns", buy.textMesh.shownText);
		AssertNoErrors ();
	}

	[Fact]
	public void WalletAndAlipayAskActivityUnpaidAndClosePanel () {
		MakeCamera ();
		Audio audio = MakeAudio ();
		PlayerPrefs.SetInt ("CornScore", 10);
		AnBuyScene buy = MakeBuyPanel ();
		GameObject google = MakeButton<BtnGoogleWallet> ("Google", new Vector3 (-2, 0, 0), buy.gameObject).gameObject;
		GameObject ali = MakeButton<BtnZhiFuBao> ("Ali", new Vector3 (0, 0, 0), buy.gameObject).gameObject;
		GameObject close = MakeButton<BtnCloseBuyScene> ("Close", new Vector3 (2, 0, 0), buy.gameObject).gameObject;
		// The panel is reset to the origin before each press; each button must then move it to y
		// -60. Google with 80000 and Alipay with 521 each make one platform call, while Close
		// makes none. Each press plays sound 74, and CornScore stays 10 because nothing is granted
		// here.
		foreach ((GameObject btn, int pack) in new[] { (google, 80000), (ali, 521), (close, 5000) }) {
			buy.SendMessage ("SetBuyType", pack);
			buy.transform.localPosition = Vector3.zero;
			Press (btn);
			Assert.Equal (new Vector3 (0, -60, 0), buy.transform.localPosition);
		}
		Assert.Equal (new[] { "onGoogleWellet:cornriderbuy03", "onAilpay:cornriderbuy07,NewScenes,New Scenes,6" }, Calls ());
		Assert.Equal (new[] { 74, 74, 74 }, Sounds (audio));
		Assert.Equal (10, PlayerPrefs.GetInt ("CornScore"));
		AssertNoErrors ();
	}

	[Fact]
	public void IapTagsShowAloneAndEndTagsGoAfter2_5s () {
		IAPViewController view = MakeIapView ();
		GameObject[] tags = { view.IAPSuccess, view.IAPCancel, view.ConnectionFailed, view.Contacting };
		Player.RunFrames (1);
		// Each tuple holds the message, the index of the only tag expected visible, and whether
		// that tag hides itself. The connection success message shows the Contacting tag, index 3.
		foreach ((string msg, int shown, bool timed) in new[] { ("ShowContactingTag", 3, false), ("ShowConnectionSuccessTag", 3, false),
				("ShowIAPSuccessTag", 0, true), ("ShowIAPCancelTag", 1, true), ("ShowConnectionFailedTag", 2, true) }) {
			view.SendMessage (msg);
			Assert.Equal (new Vector3 (0, 0, 10), view.transform.localPosition);
			Assert.Equal (tags.Select ((t, i) => i == shown).ToArray (), tags.Select (t => t.renderer.enabled).ToArray ());
			bool cancel = msg == "ShowContactingTag";
			Assert.Equal (cancel, view.BtnCancel.renderer.enabled);
			Assert.Equal (cancel, view.BtnCancel.GetComponent<BtnCancel_IAP> ().enabled);
			Player.RunSeconds (2.4f);
			Assert.True (tags [shown].renderer.enabled);
			// Timed tags are still visible at 2.4 s and gone at 2.6 s, and the view then moves to
			// y -50; untimed tags remain visible.
			Player.RunSeconds (0.2f);
			Assert.Equal (!timed, tags [shown].renderer.enabled);
			Assert.Equal (timed ? -50 : 0, view.transform.localPosition.y);
		}
		AssertNoErrors ();
	}

	[Fact]
	public void CancelIapSoundsAndCancelsThroughPlugInWhileContacting () {
		MakeCamera ();
		Audio audio = MakeAudio ();
		IAPViewController view = MakeIapView ();
		int cancels = _iapCancelCount ();
		// Before the Contacting tag the cancel button is disabled, so this press must neither
		// cancel nor sound; only the second press counts and plays sound 74.
		Press (view.BtnCancel);
		Assert.Equal (cancels, _iapCancelCount ());
		view.SendMessage ("ShowContactingTag");
		Press (view.BtnCancel);
		Assert.Equal (cancels + 1, _iapCancelCount ());
		Assert.Equal (new[] { 74 }, Sounds (audio));
		AssertNoErrors ();
	}

	/// <summary>
	/// The Cancel button is tagged IAPGUIclose; the panel's parent is the object the cancel check
	/// expects moved.
	/// </summary>
	static GameObject MakeOfferPanel () {
		GameObject panel = MakeObject ("Panel", Vector3.zero, new GameObject ("Offer"));
		MakeButton<IAPnewscene_buy> ("Buy", new Vector3 (-2, 0, 0), panel);
		MakeButton<IAPnewscene_cancel> ("Cancel", new Vector3 (2, 0, 0), panel).tag = "IAPGUIclose";
		return panel;
	}

	[Fact]
	public void NewSceneOfferOpensType7AndCloseButtonsClose () {
		MakeCamera ();
		MakeAudio ();
		AnBuyScene buy = MakeBuyPanel ();
		GameObject panel = MakeOfferPanel ();
		new GameObject ("BtnGetFull").AddComponent<BtnGetFullView> ();
		GameObject push = MakeObject ("Push", new Vector3 (0, 3, 0));
		MakeButton<BtnTuiSongClose> ("Close", new Vector3 (0, 3, -1), push);
		// Buy must open the purchase panel at (0, 0, 10) with the New Scene prompt. Cancel must
		// hide the offer panel and move its parent to (7, -20, 0). The push notice's Close must
		// hide it at x -200.
		Press (GameObject.Find ("Buy"));
		Assert.Equal (new Vector3 (0, 0, 10), buy.transform.localPosition);
		Assert.Equal ("Pay 0.99$ to get New Scene", buy.textMesh.shownText);
		Press (GameObject.Find ("Cancel"));
		Assert.False (panel.activeSelf);
		Assert.Equal (new Vector3 (7, -20, 0), panel.transform.parent.localPosition);
		Press (GameObject.Find ("Close"));
		Assert.False (push.activeSelf);
		Assert.Equal (new Vector3 (-200, 0, 0), push.transform.localPosition);
		AssertNoErrors ();
	}

	[Fact]
	public void PaidNewSceneClosesOfferGivesGoodsMasksPrice () {
		MakeCamera ();
		Camera iap = MakeCamera ("IAPCamera", "IAPcamera");
		MakeAudio ();
		GameObject panel = MakeOfferPanel ();
		SceneClockMask mask = MakeButton<SceneClockMask> ("Mask", new Vector3 (0, -3, 0));
		mask.renderer.enabled = false;
		mask.priceNum = new GameObject ("PriceNum");
		mask.priceTag = MakeObject ("PriceTag");
		IAPnewscene store = new GameObject ("IAPnewscene").AddComponent<IAPnewscene> ();
		store.gui_fullscreen = MakeObject ("Unlocked", new Vector3 (0, 3, 0));
		GameObject ok = MakeButton<IAPnewsceneOK> ("OK", new Vector3 (0, 3, -1), store.gui_fullscreen).gameObject;
		Transform flash = MakeButton<IAPnewsceneFlash> ("Flash", Vector3.zero, store.gui_fullscreen).transform;
		store.gui_fullscreen.SetActive (false);
		PlayerPrefs.SetInt ("props_HeadStart", 1);
		// Three frames let the clock mask set up while the scene is still locked, leaving the
		// price number shown.
		Player.RunFrames (3);
		Assert.True (mask.priceNum.activeSelf);
		store.SendMessage ("NewSceneUnclock");
		Assert.False (panel.activeSelf);
		Assert.False (iap.enabled);
		Assert.Equal (521, PlayerPrefs.GetInt ("NewSceneClock"));
		// props_HeadStart started at 1 and must end at 3, so unlocking adds to existing counts
		// rather than overwriting them.
		Assert.Equal (new[] { 1, 1, 1, 1, 3, 10, 5 }, new[] { "car_HotDog", "wheels_Donut", "car_Boot", "wheels_Shoes", "props_HeadStart",
			"props_ShockAbsorber", "props_HeadLight" }.Select (k => PlayerPrefs.GetInt (k)));
		Player.RunFrames (1);
		// One more frame is needed before the clock mask shows and hides its price.
		Assert.True (mask.renderer.enabled);
		Assert.False (mask.priceNum.activeSelf || mask.priceTag.renderer.enabled);
		Press (ok);
		Assert.False (store.gui_fullscreen.activeSelf);
		Assert.True (iap.enabled);
		// More than a degree of rotation shows the flash turned after the OK press.
		Assert.True (Quaternion.Angle (Quaternion.identity, flash.localRotation) > 1);
		AssertNoErrors ();
	}

	[Fact]
	public void AdTestAlternatesAndMidsceneAdFollowsLayer23 () {
		MakeCamera ();
		MakeAudio ();
		GameObject ad = MakeButton<adtest> ("AdTest").gameObject;
		// Three presses on the ad button must alternate show, hide, show.
		for (int i = 0; i < 3; i++) Press (ad);
		Assert.Equal (new[] { "showAdView:", "hideAdView:", "showAdView:" }, Calls ());
		AndroidJavaObject.Calls.Clear ();
		foreach (bool show in new[] { true, false }) {
			// The first trigger, at z 0, shows the ad and the second, at z 5, hides it.
			MidsceneAd mid = MakeButton<MidsceneAd> ("Mid", new Vector3 (5, 0, show ? 0 : 5));
			mid.collider.isTrigger = true;
			mid.isAdShow = show;
		}
		// The stone overlaps the first trigger from the start, yet the first frame records no
		// call, so only the layer-23 car triggers the ad.
		MakeObject ("Stone", new Vector3 (5, 0, 0));
		GameObject car = MakeObject ("Car", new Vector3 (5, 0, -5));
		car.layer = 23;
		// At 30 per second the car from z -5 reaches both triggers within the next twelve frames.
		car.AddComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 30);
		Player.RunFrames (1);
		Assert.Empty (Calls ());
		Player.RunFrames (12);
		Assert.Equal (new[] { "showAdView:", "hideAdView:" }, Calls ());
		Assert.False (AndroidJavaObject.AdShown);
		AssertNoErrors ();
	}

	[Fact]
	public void SharesReachShowShareViewAndCancelShareOnlySounds () {
		MakeCamera ();
		Audio audio = MakeAudio ();
		// The four share calls must reach showShareView with codes 1 to 4 and fixed 1, 0; the
		// in-shop share passes its three numbers through. Cancel share only plays sound 74.
		iOSShareLink.ShareFaceBook ();
		iOSShareLink.ShareTwitter ();
		iOSShareLink.ShareSina ();
		iOSShareLink.ShareTencent ();
		iOSShareLink.ShareInShopShow (3, 2, 5);
		Press (MakeButton<BtnCancel_Share> ("CancelShare").gameObject);
		Assert.Equal (new[] { "1,1,0", "2,1,0", "3,1,0", "4,1,0", "3,2,5" }.Select (a => "showShareView:" + a), Calls ());
		Assert.Equal (new[] { 74 }, Sounds (audio));
		AssertNoErrors ();
	}
}
