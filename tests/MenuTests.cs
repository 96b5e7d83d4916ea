/*
 * Xunit tests for the title screen: the loading logo, start-land choice, menu buttons, number
 * displays, the settings panel, the wipe-saves button and the screen-fit helpers. Time is advanced
 * through Player, either to a game time with At or by frames. Results are read back from
 * renderers, materials, transforms, PlayerPrefs and the loaded level name. MakeNumbers builds
 * digit displays and Shown reads them back from texture offsets.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Scene {
	static void At (float t) { Player.RunUntil (() => Time.time >= t); }
	/// <summary>
	/// Returns -1 when the material has no _Progress property, which the logo test expects for
	/// sweeps that have not begun.
	/// </summary>
	static float Progress (GameObject go) { Material m = go.renderer.material; return m.HasProperty ("_Progress") ? m.GetFloat ("_Progress") : -1; }

	/// <summary>
	/// The digit objects are ordered lowest digit first, which is the order Shown reads them in.
	/// </summary>
	static Numbers MakeNumbers (string name, int digits) {
		Numbers n = new GameObject (name).AddComponent<Numbers> ();
		n.numbersObj = Enumerable.Range (0, digits).Select (i => MakeObject (name + i)).ToArray ();
		return n;
	}

	// The number the shown digits read.
	static int Shown (Numbers n) {
		int v = 0;
		// Reversing the array makes the last element the most significant digit. For elements 0
		// and 1 with x offsets 0.0 and 0.1, the result is 1*10+0 = 10. A disabled digit is skipped
		// rather than read as zero.
		foreach (GameObject d in n.numbersObj.Reverse ())
			if (d.renderer.enabled) v = v * 10 + Mathf.RoundToInt (d.renderer.sharedMaterial.GetTextureOffset ("_MainTex").x * 10);
		return v;
	}

	[Fact]
	public void LoadingLogoFadesGrowsAndSweeps () {
		GameObject start = MakeObject ("logoStart"), back = MakeObject ("logoBack"), mask = MakeObject ("logoMask"), soft = MakeObject ("alnoviaSoft");
		start.transform.localScale = new Vector3 (2, 2, 2);
		LoadingLogo logo = new GameObject ("LoadingLogo").AddComponent<LoadingLogo> ();
		logo.logoStart = start;
		logo.logoBack = back.AddComponent<SweepLightOrig> ();
		logo.logoMask = mask.AddComponent<SweepLight> ();
		soft.AddComponent<AlnoviaSoft> ();
		// At 0.1 s the logo is nearly transparent and below a quarter of its set scale of 2. By
		// 2.1 s it is fully opaque and back at scale 2.
		At (0.1f);
		Assert.True (start.renderer.material.color.a < 0.1f && start.transform.localScale.x < 0.5f);
		At (2.1f);
		Assert.Equal ((1f, 2f), (start.renderer.material.color.a, start.transform.localScale.x));
		At (2.8f);
		// The sweeps run in turn. Back is about halfway at 2.8 s and done by 4.4 s while mask and
		// soft still read -1. Mask and soft then follow. Mask resets to 0 by 6.9 s and sweeps
		// again, while soft rests at 0.
		Assert.InRange (Progress (back), 0.35f, 0.65f);
		At (4.4f);
		Assert.Equal ((1f, -1f, -1f), (Progress (back), Progress (mask), Progress (soft)));
		At (4.9f);
		Assert.InRange (Progress (mask), 0.3f, 0.6f);
		At (5.6f);
		Assert.InRange (Progress (soft), 0.4f, 0.7f);
		At (6.9f);
		Assert.Equal (0f, Progress (mask));
		At (7.4f);
		Assert.InRange (Progress (mask), 0.3f, 0.6f);
		Assert.Equal (0f, Progress (soft));
		AssertNoErrors ();
	}

	/// <summary>
	/// Forty StartInit objects, one per frame, give the distinct saved FirstLand values in sorted
	/// order; -1 would mean none was saved.
	/// </summary>
	static int[] Lands () {
		return Enumerable.Range (0, 40).Select (i => {
			new GameObject ("StartInit").AddComponent<StartInit> ();
			Player.RunFrames (1);
			return PlayerPrefs.GetInt ("FirstLand", -1);
		}).Distinct ().OrderBy (l => l).ToArray ();
	}

	[Fact]
	public void StartInitPicksTheFirstLand () {
		// With no flags only land 0 is chosen, and AllThrough alone changes nothing. Adding
		// ThirdThrough opens lands 0 to 3, and clearing AllThrough narrows them to 0 to 2.
		Assert.Equal (new[] { 0 }, Lands ());
		PlayerPrefs.SetInt ("AllThrough", 1);
		Assert.Equal (new[] { 0 }, Lands ());
		PlayerPrefs.SetInt ("ThirdThrough", 1);
		Assert.Equal (new[] { 0, 1, 2, 3 }, Lands ());
		PlayerPrefs.SetInt ("AllThrough", 0);
		Assert.Equal (new[] { 0, 1, 2 }, Lands ());
		AssertNoErrors ();
	}

	static BtnPlay MakeMenu (out AchievementController ach) {
		MakeCamera ();
		MakeAudio ();
		new GameObject ("TouchController").AddComponent<TouchController> ();
		ach = new GameObject ("Ach").AddComponent<AchievementController> ();
		ach.tag = "AchievementController";
		ach.largeObsNum = ach.smallObsNum = 3;
		BtnPlay play = MakeButton<BtnPlay> ("BtnPlay");
		play.teachingLoading = MakeObject ("loading", new Vector3 (0, 20, 0));
		play.pushAchievementGUI = new GameObject ("AchievementGUI");
		play.pushAchievementGUI.SetActive (false);
		return play;
	}

	[Fact]
	public void PlayStartsTheGameWhenTaughtElseTheTeaching () {
		AchievementController ach;
		BtnPlay play = MakeMenu (out ach);
		// Without isTeached the press loads teaching, sets isTeachScene, brings the loading object
		// to the origin, shows no ad and keeps both counts at 3.
		Press (play.gameObject);
		Assert.Equal ("teaching", Application.loadedLevelName);
		Assert.Equal ((true, Vector3.zero, false, 3), (TempValue.isTeachScene, play.teachingLoading.transform.position, AndroidJavaObject.AdShown, ach.largeObsNum));

		// Once taught, the press loads game, zeroes both obstacle counts, shows the ad and
		// activates AchievementGUI. GameObject.Find only finds it because it is active.
		TempValue.isTeachScene = false;
		PlayerPrefs.SetInt ("isTeached", 1);
		play = MakeMenu (out ach);
		Press (play.gameObject);
		Assert.Equal (("game", false, 0, true), (Application.loadedLevelName, TempValue.isTeachScene, ach.largeObsNum + ach.smallObsNum, AndroidJavaObject.AdShown));
		Assert.NotNull (GameObject.Find ("AchievementGUI"));
		AssertNoErrors ();
	}

	[Fact]
	public void StoreAndObjectivesLoadTheirScenes () {
		MakeCamera ();
		MakeAudio ();
		AudioSource single = MakeSingleAudio ();
		Press (MakeButton<BtnStore> ("BtnStore").gameObject);
		Assert.Equal ("shop", Application.loadedLevelName);
		Assert.False (single.isPlaying);
		MakeCamera ();
		MakeAudio ();
		Press (MakeButton<BtnObjectives> ("BtnObjectives").gameObject);
		Assert.Equal ("achievement", Application.loadedLevelName);
		AssertNoErrors ();
	}

	[Fact]
	public void MenuCornsShowsCornsAndGoods () {
		// With 1000 corns both rows show and goods reads 2. At 0 corns both rows hide. At 400
		// corns goods reads 0 and only the corn row shows.
		PlayerPrefs.SetInt ("CornScore", 1000);
		Numbers corns = MakeNumbers ("corns", 5), goods = MakeNumbers ("goods", 2);
		MenuCorns menu = new GameObject ("MenuCorns").AddComponent<MenuCorns> ();
		GameObject cornRow = MakeObject ("cornRow"), goodsRow = MakeObject ("goodsRow");
		menu.corns = corns;
		menu.goods = goods;
		menu.fadeCornNum = new[] { cornRow };
		menu.fadeGoodsNum = new[] { goodsRow };
		System.Func<string> rows = () => cornRow.renderer.enabled + " " + goodsRow.renderer.enabled;
		Player.RunFrames (2);
		Assert.Equal ((1000, 2, "True True"), (Shown (corns), Shown (goods), rows ()));
		PlayerPrefs.SetInt ("CornScore", 0);
		Player.RunFrames (1);
		Assert.Equal ("False False", rows ());
		PlayerPrefs.SetInt ("CornScore", 400);
		Player.RunFrames (1);
		Assert.Equal ((400, 0, "True False"), (Shown (corns), Shown (goods), rows ()));
		AssertNoErrors ();
	}

	[Fact]
	public void SavedScoresShowAndLinkerCallbacksApply () {
		// Both displays read their saved scores within one frame. LoadScore sent to Linker
		// rewrites the HighestScore-tagged display, and the unparsable "12x" shows 0. "true" sets
		// userAuthenticated and "True" clears it, so the match is case-sensitive.
		PlayerPrefs.SetInt ("BestDis", 321);
		PlayerPrefs.SetInt ("HighestScore", 4321);
		Numbers best = MakeNumbers ("BestDis", 5), high = MakeNumbers ("HighestScore", 5);
		best.gameObject.AddComponent<ShowBestDis> ();
		high.gameObject.AddComponent<ShowHighestScore> ();
		high.tag = "HighestScore";
		GameObject linker = new GameObject ("Linker");
		linker.AddComponent<Linker> ();
		Player.RunFrames (1);
		Assert.Equal ((321, 4321), (Shown (best), Shown (high)));
		linker.SendMessage ("LoadScore", "1234");
		Assert.Equal (1234, Shown (high));
		linker.SendMessage ("LoadScore", "12x");
		Assert.Equal (0, Shown (high));
		linker.SendMessage ("UserAuthenticated", "true");
		Assert.True (TempValue.userAuthenticated);
		linker.SendMessage ("UserAuthenticated", "True");
		Assert.False (TempValue.userAuthenticated);
		AssertNoErrors ();
	}

	[Fact]
	public void SetButtonPlaysThePanelInAndBackOut () {
		// Five frames after the first press the first animation frame shows and the panel is still
		// at z 15. After a second the last frame shows and the panel sits at Place. A second press
		// shows frame 0 and returns the panel within one frame.
		MakeCamera ();
		MakeAudio ();
		GameObject place = new GameObject ("Place"), panel = new GameObject ("Panel");
		place.transform.position = new Vector3 (1, 2, 3);
		panel.transform.position = new Vector3 (0, 0, 15);
		SetAnima anima = MakeButton<SetAnima> ("SetAnima", place.transform.position, place);
		Texture[] frames = { new Texture2D (1, 1), new Texture2D (1, 1), new Texture2D (1, 1) };
		anima.animaFrame = frames;
		anima.SetObject = panel;
		BtnSet set = MakeButton<BtnSet> ("BtnSet", new Vector3 (-3, 0, 0));
		set.anima = anima;
		set.SetObject = panel;
		Press (set.gameObject);
		Player.RunFrames (5);
		Assert.Same (frames [0], anima.renderer.material.mainTexture);
		Assert.Equal (15f, panel.transform.position.z);
		Player.RunSeconds (1);
		Assert.Same (frames [2], anima.renderer.material.mainTexture);
		Assert.Equal (place.transform.position, panel.transform.position);
		Press (set.gameObject);
		Player.RunFrames (1);
		Assert.Same (frames [0], anima.renderer.material.mainTexture);
		Assert.Equal (new Vector3 (0, 0, 15), panel.transform.position);
		AssertNoErrors ();
	}

	[Fact]
	public void PerfectIsShitWipesSavesAndReloadsMenu () {
		// Audio survives the load through NoDestroy, and the menu level builder adds a
		// SwitchAudioState. The music volume is 0 straight after the press. One frame later menu
		// is loaded, both saved keys are deleted, and music plays at volume 1.
		MakeCamera ();
		Audio audio = MakeAudio ();
		audio.gameObject.AddComponent<NoDestroy> ();
		Player.SetLevelBuilder ("menu", () => new GameObject ("SwitchAudioState").AddComponent<SwitchAudioState> ());
		PlayerPrefs.SetInt ("CornScore", 5);
		PlayerPrefs.SetFloat ("musicVol", 0);
		Press (MakeButton<PerfectIsShit> ("PerfectIsShit").gameObject);
		Assert.Equal (0f, audio.audio.volume);
		Player.RunFrames (1);
		Assert.Equal ("menu", Application.loadedLevelName);
		Assert.False (PlayerPrefs.HasKey ("CornScore") || PlayerPrefs.HasKey ("musicVol"));
		Assert.True (audio.audio.isPlaying);
		Assert.Equal (1f, audio.audio.volume);
		AssertNoErrors ();
	}

	/// <summary>
	/// GameLRAspect gets d 2. The result holds LR's and LU's positions and the view's scale after
	/// one frame.
	/// </summary>
	static Vector3[] Placed (int width, int height) {
		Player.SetScreen (width, height);
		MakeCamera ();
		GameObject lr = new GameObject ("LR"), lu = new GameObject ("LU"), view = new GameObject ("View");
		lr.AddComponent<GameLRAspect> ().d = 2;
		lu.AddComponent<GameLU> ();
		view.AddComponent<MatchView> ();
		Player.RunFrames (1);
		return new[] { lr.transform.position, lu.transform.position, view.transform.localScale };
	}

	[Fact]
	public void WideScreensShiftAndOrientationFollowsTheDevice () {
		// At 960x640 nothing moves. At 1136x640, LR moves to z 2, LU to z -1.6, and the view
		// scales to 1.2 along z. A FaceUp device keeps the last landscape orientation.
		Assert.Equal (new[] { Vector3.zero, Vector3.zero, Vector3.one }, Placed (960, 640));
		Assert.Equal (new[] { new Vector3 (0, 0, 2), new Vector3 (0, 0, -1.6f), new Vector3 (1, 1, 1.2f) }, Placed (1136, 640));
		new GameObject ("Orientation").AddComponent<ScreenOrientationController> ();
		foreach (var (device, screen) in new[] { (DeviceOrientation.LandscapeRight, ScreenOrientation.LandscapeRight), (DeviceOrientation.FaceUp, ScreenOrientation.LandscapeRight), (DeviceOrientation.LandscapeLeft, ScreenOrientation.LandscapeLeft) }) {
			Player.DeviceOrientation = device;
			Player.RunFrames (2);
			Assert.Equal (screen, Screen.orientation);
		}
		AssertNoErrors ();
	}
}
