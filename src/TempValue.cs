using UnityEngine;

/// <summary>
/// Static values of one run, shared between scenes.
/// </summary>
public class TempValue {
	/// <summary>
	/// While true, BtnNormalBase and BtnSwitchBase drop presses.
	/// </summary>
	public static bool isPausing;
	/// <summary>
	/// Land types 0 dusk, 1 night, 2 under, 3 rain: the one driven on and the one coming next.
	/// </summary>
	public static int curLandsType;
	public static int nextLandsType;
	/// <summary>
	/// Counts the mid scenes the car has gone through.
	/// </summary>
	public static int throughMidScene;
	public static bool inMidScene;
	/// <summary>
	/// Distance driven in this run.
	/// </summary>
	public static int dis;
	/// <summary>
	/// Set by the speed-up item; the car takes the boost and clears it.
	/// </summary>
	public static bool fillSpeedUp;
	public static bool isProtected;
	public static bool willOver;
	public static bool isItemsToSwitchScene;
	public static bool propused;
	/// <summary>
	/// Mid-scene rewards given so far; each one gives 100 more corns.
	/// </summary>
	public static int rewardcount;
	public static bool isTeachScene;
	/// <summary>
	/// True while a goods dialogue is open in the shop; the goods list does not scroll then.
	/// </summary>
	public static bool staticShopView;
	/// <summary>
	/// The PlayerPrefs key of the good chosen in the shop.
	/// </summary>
	public static string good_name;
	public static bool gameover_to_shop;
	/// <summary>
	/// Which store package the top-up view buys, 1 to 7.
	/// </summary>
	public static int anBuyType;
	public static bool userAuthenticated;
}
