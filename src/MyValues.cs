using UnityEngine;

/// <summary>
/// Fixed game values.
/// </summary>
public class MyValues {
	/// <summary>
	/// Tags of the buttons TouchController runs; each Btn gives itself one in Start.
	/// </summary>
	public static string[] btnTags = new string[] {"BtnRestart", "BtnPause", "BtnMenuOver", "BtnSun"};
	/// <summary>
	/// Distance of one stage.
	/// </summary>
	public static int changeSceneDis = 1000;
	/// <summary>
	/// Index of the straw in use, the saved straw power level.
	/// </summary>
	public static int curStraw;
}
