/*
 * Xunit tests for pause and end-of-run buttons: restart, quit to menu, restart the tutorial and
 * the sun buttons. Each case freezes time with Time.timeScale 0, presses a button and checks the
 * level loaded, time running again, the single audio source stopped and no errors. ToMenu and
 * SunPress call Player.Reset themselves, so one test can run several fresh scenes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PauseTests : Scene {
	[Fact]
	public void RestartInPauseAsksFirstNoHidesTheDialogAndYesRestarts () {
		MakeCamera ().transform.position = new Vector3 (25, 0, -10);
		Audio audio = MakeAudio ();
		AudioSource single = MakeSingleAudio ();
		GameObject view = new GameObject ("QuitGameView");
		view.transform.position = new Vector3 (0, -50, 0);
		BtnQuitGame_Yes yes = MakeButton<BtnQuitGame_Yes> ("Yes", new Vector3 (2, -52, 0), view);
		BtnQuitGame_No no = MakeButton<BtnQuitGame_No> ("No", new Vector3 (-2, -52, 0), view);
		BtnRestartInPause restart = MakeButton<BtnRestartInPause> ("RestartInPause", new Vector3 (25, 3, 0));
		restart.QuitGameView = view;
		Time.timeScale = 0;
		TempValue.rewardcount = 3;

		// The first restart press opens the dialog at the camera's x 25, sets Yes's FuncTag to 1
		// and clears the reward count. No hides the dialog again. A second ask followed by Yes
		// loads game, and the four presses record four 74 entries.
		Press (restart.gameObject);
		Assert.Equal (new Vector3 (25, 0, 0), view.transform.localPosition);
		Assert.Equal (1, yes.FuncTag);
		Assert.Equal (0, TempValue.rewardcount);
		Press (no.gameObject);
		Assert.Equal (new Vector3 (0, -50, 0), view.transform.localPosition);
		Press (restart.gameObject);
		Press (yes.gameObject);

		Assert.Equal ("game", Application.loadedLevelName);
		Assert.Equal (1f, Time.timeScale);
		Assert.False (single.isPlaying);
		Assert.Equal (new[] { 74, 74, 74, 74 }, Sounds (audio));
		AssertNoErrors ();
	}

	[Fact]
	public void MenuOverAndQuitYesGoToMenuStoringFirstLandByTheThroughRules () {
		// The arguments are ThirdThrough, AllThrough, current land and seed, and the result is the
		// saved FirstLand. With ThirdThrough 0 nothing is saved. Otherwise land 3 or 2 is saved as
		// given, except that with AllThrough 0, land 3 becomes a seeded pick that covers 0, 1 and
		// 2 over seeds 1 to 9.
		foreach (Func<int, int, int, int, int> toMenu in new Func<int, int, int, int, int>[] { ToMenu<BtnQuitGame_Yes>, ToMenu<BtnMenuOver> }) {
			Assert.Equal (-1, toMenu (0, 1, 2, 0));
			Assert.Equal (3, toMenu (1, 1, 3, 0));
			Assert.Equal (2, toMenu (1, 0, 2, 0));
			HashSet<int> lands = new HashSet<int> ();
			for (int seed = 1; seed < 10; seed++) {
				lands.Add (toMenu (1, 0, 3, seed));
			}
			Assert.Equal (new HashSet<int> { 0, 1, 2 }, lands);
		}
	}

	[Fact]
	public void RestartLoadsGameAndResumesTime () {
		AudioSource single = Build ();
		BtnRestart restart = MakeButton<BtnRestart> ("Restart");
		Time.timeScale = 0;

		Press (restart.gameObject);

		Assert.Equal ("game", Application.loadedLevelName);
		Assert.Equal (1f, Time.timeScale);
		Assert.False (single.isPlaying);
		AssertNoErrors ();
	}

	[Fact]
	public void RestartTeachingTakesAPressWhilePausing () {
		AudioSource single = Build ();
		BtnRestartTeaching restart = MakeButton<BtnRestartTeaching> ("RestartTeaching");
		// The press must still load teaching while isPausing is true.
		TempValue.isPausing = true;

		Press (restart.gameObject);

		Assert.Equal ("teaching", Application.loadedLevelName);
		Assert.False (single.isPlaying);
		AssertNoErrors ();
	}

	[Fact]
	public void SunButtonsDropThePanelAndResumeOrPromptTryAgain () {
		foreach (bool over in new[] { false, true }) {
			SunPress<BtnSun> (over, (b, prompt) => { b.isOverUse = over; b.tryAgain = prompt; });
			SunPress<BtnSunRestart> (over, (b, prompt) => { b.isOverUse = over; b.tryAgain = prompt; });
		}
	}

	static AudioSource Build () {
		MakeCamera ();
		MakeAudio ();
		new GameObject ("TouchController").AddComponent<TouchController> ();
		return MakeSingleAudio ();
	}

	/// <summary>
	/// A quit-yes button gets FuncTag 0 before the press. The method returns -1 when no FirstLand
	/// was saved.
	/// </summary>
	static int ToMenu<T> (int third, int all, int land, int seed) where T : Component {
		Player.Reset ();
		AudioSource single = Build ();
		T btn = MakeButton<T> ("Btn");
		if (btn is BtnQuitGame_Yes yes) {
			yes.FuncTag = 0;
		}
		PlayerPrefs.SetInt ("ThirdThrough", third);
		PlayerPrefs.SetInt ("AllThrough", all);
		TempValue.curLandsType = land;
		UnityEngine.Random.seed = seed;
		Time.timeScale = 0;

		Press (btn.gameObject);

		Assert.Equal ("menu", Application.loadedLevelName);
		Assert.Equal (1f, Time.timeScale);
		Assert.False (single.isPlaying);
		AssertNoErrors ();
		return PlayerPrefs.GetInt ("FirstLand", -1);
	}

	/// <summary>
	/// The set delegate applies the over flag and a tryAgain prefab. Either way the panel drops to
	/// y -60. Without over, time resumes. With over, time stays at 0 and one tryAgain clone appears
	/// under the GUI camera at local x -14.
	/// </summary>
	static void SunPress<T> (bool over, Action<T, GameObject> set) where T : Btn {
		Player.Reset ();
		Build ();
		Camera gui = MakeCamera ("GUICamera", "GUICamera");
		gui.transform.position = new Vector3 (100, 0, -10);
		GameObject panel = new GameObject ("Panel");
		T btn = MakeButton<T> ("Btn", Vector3.zero, panel);
		set (btn, Player.MakePrefab ("tryAgain"));
		Time.timeScale = 0;

		Press (btn.gameObject);

		Assert.Equal (new Vector3 (0, -60, 0), panel.transform.position);
		Assert.Equal (over ? 0f : 1f, Time.timeScale);
		Assert.Equal (over ? 1 : 0, gui.transform.childCount);
		if (over) {
			Assert.Equal ("tryAgain(Clone)", gui.transform.GetChild (0).name);
			Assert.Equal (new Vector3 (-14, 0, 0), gui.transform.GetChild (0).localPosition);
		}
		AssertNoErrors ();
	}
}
