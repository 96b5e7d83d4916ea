/*
 * Xunit tests that build small scenes of menu and in-game buttons, drive them through Player's
 * simulated pointer and frame loop, and check the loaded level, time scale, audio and saved
 * volumes. The helpers at the end set up each case. BuildPause wires a pause button to a PauseGUI
 * panel and running audio. MoveOffAndBack drags off a button and back onto it. Switch makes a
 * toggle with four textures. SwitchTo spawns a SwitchAudioState.
 */
using UnityEngine;
using Xunit;

public class ButtonTests : Scene {
	[Fact]
	public void TeachLoadsTeachingOnReleaseAndNothingAfterMovingOff () {
		MakeCamera ();
		GameObject teach = MakeButton<BtnTeach> ("BtnTeach").gameObject;
		// Two frames pass before any input, and a drag that leaves and re-enters the button leaves
		// the level name empty, so only the later Press loads teaching.
		Player.RunFrames (2);
		MoveOffAndBack (teach);
		Assert.Equal ("", Application.loadedLevelName);

		Press (teach);

		Assert.Equal ("teaching", Application.loadedLevelName);
		AssertNoErrors ();
	}

	[Fact]
	public void PauseTapFreezesTimeShowsThePanelAndPausesTheAudio () {
		Audio audio = MakeAudio ();
		BtnPause pause = BuildPause (audio);
		GameObject panel = GameObject.FindWithTag ("PauseGUI");

		Press (pause.gameObject);

		// One press freezes time and moves the panel to local (5,0,0), though BuildPause placed it
		// at x 40. It also shows and enables the hidden btnSet, stops both sources and records a
		// single 75 in Sounds.
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (new Vector3 (5, 0, 0), panel.transform.localPosition);
		Assert.True (pause.btnSet.renderer.enabled && pause.btnSet.collider.enabled);
		Assert.False (audio.audio.isPlaying || audio.loopAudio.isPlaying);
		Assert.Equal (new[] { 75 }, Sounds (audio));
		AssertNoErrors ();
	}

	[Fact]
	public void BtnIgnoresFirstFramesAndMovingOffAndAnUnregisteredIdGetsNothing () {
		Audio audio = MakeAudio ();
		BtnPause pause = BuildPause (audio);
		// A tap before any frame has run and a drag off and back both leave the time scale at 1,
		// so neither counts as a press.
		Player.Tap (Player.PixelOf (pause.gameObject));
		MoveOffAndBack (pause.gameObject);
		Assert.Equal (1f, Time.timeScale);

		// An unlock button retagged BtnSun is pressed; no sound is recorded and time keeps
		// running.
		BtnUnlockOK unlock = MakeButton<BtnUnlockOK> ("BtnUnlockOK", new Vector3 (0, 3, 0));
		unlock.tag = "BtnSun";
		Press (unlock.gameObject);

		Assert.Empty (Sounds (audio));
		Assert.Equal (1f, Time.timeScale);
		AssertNoErrors ();
	}

	[Fact]
	public void SoundAndVolumeTapsFlipTheirVolumesAndTextures () {
		MakeCamera ();
		Audio audio = MakeAudio ();
		BtnSound sound = Switch<BtnSound> (-3);
		BtnVolume volume = Switch<BtnVolume> (3);

		Press (volume.gameObject);
		Press (sound.gameObject);

		// Both saved volumes are read with default 1, so a missing key would fail the check. Both
		// presses still record their clicks at volume 1.
		Assert.Equal (0f, PlayerPrefs.GetFloat ("soundVol", 1));
		Assert.Equal (0f, PlayerPrefs.GetFloat ("musicVol", 1));
		Assert.Equal (0f, audio.audio.volume);
		Assert.Same (sound.btn1, sound.renderer.material.mainTexture);
		Assert.Same (volume.btn1, volume.renderer.material.mainTexture);
		Assert.Equal (new[] { 75, 75 }, Sounds (audio));
		Assert.Equal (new[] { 1f, 1f }, audio.soundAudio.playedVolumes);

		// New switches made after the volumes were saved as 0 show btn1 after one frame. Pressing
		// them writes 1 back, read here with default 0, and shows btn again.
		sound = Switch<BtnSound> (-3, 3);
		volume = Switch<BtnVolume> (3, 3);
		Player.RunFrames (1);
		Assert.Same (sound.btn1, sound.renderer.material.mainTexture);
		Assert.Same (volume.btn1, volume.renderer.material.mainTexture);
		Press (sound.gameObject);
		Press (volume.gameObject);

		Assert.Equal (1f, PlayerPrefs.GetFloat ("soundVol", 0));
		Assert.Equal (1f, audio.audio.volume);
		Assert.Same (sound.btn, sound.renderer.material.mainTexture);
		Assert.Same (volume.btn, volume.renderer.material.mainTexture);
		AssertNoErrors ();
	}

	[Fact]
	public void SwitchAudioStatePlaysItsMusicOnceAndNotWhenMuted () {
		Audio audio = MakeAudio ();
		SwitchTo (2);
		SwitchTo (2);
		Assert.True (audio.audio.isPlaying);
		Assert.Equal (new[] { audio.musics [2] }, audio.audio.played);

		// With musicVol saved as 0, state 3 sets musics[3] as the clip but does not start it, so
		// played keeps its single entry.
		PlayerPrefs.SetFloat ("musicVol", 0);
		SwitchTo (3);

		Assert.False (audio.audio.isPlaying);
		Assert.Same (audio.musics [3], audio.audio.clip);
		Assert.Single (audio.audio.played);
		AssertNoErrors ();
	}

	[Fact]
	public void CleanTagsUntagsTheButtonsSoTheControllerSkipsThem () {
		Audio audio = MakeAudio ();
		BtnPause pause = BuildPause (audio);
		GameObject sun = MakeObject ("Sun");
		sun.tag = "BtnSun";
		// cleanTags untags the pause button and the BtnSun object but leaves the Audio tag. After
		// that, pressing the untagged pause button leaves time at 1.
		Player.RunFrames (2);

		MyMethods.cleanTags ();
		Press (pause.gameObject);

		Assert.Equal ("Untagged", pause.tag);
		Assert.Equal ("Untagged", sun.tag);
		Assert.Equal ("Audio", audio.tag);
		Assert.Equal (1f, Time.timeScale);
		AssertNoErrors ();
	}

	/// <summary>
	/// The played log is cleared after both sources start, so tests see only what their presses
	/// record.
	/// </summary>
	static BtnPause BuildPause (Audio audio) {
		MakeCamera ();
		new GameObject ("TouchController").AddComponent<TouchController> ();
		GameObject panel = new GameObject ("PauseGUI");
		panel.tag = "PauseGUI";
		panel.transform.position = new Vector3 (40, 0, 0);
		BtnPause pause = MakeButton<BtnPause> ("BtnPause");
		pause.btnSet = MakeObject ("btnSet", new Vector3 (40, 0, 0), panel);
		pause.btnSet.renderer.enabled = pause.btnSet.collider.enabled = false;
		audio.audio.Play ();
		audio.loopAudio.Play ();
		audio.audio.played.Clear ();
		return pause;
	}

	/// <summary>
	/// One frame runs after each step, so the release lands over the button only after the pointer
	/// has left it.
	/// </summary>
	static void MoveOffAndBack (GameObject btn) {
		Player.PointerDown (Player.PixelOf (btn));
		Player.RunFrames (1);
		Player.PointerMove (Vector3.zero);
		Player.RunFrames (1);
		Player.PointerMove (Player.PixelOf (btn));
		Player.RunFrames (1);
		Player.PointerUp ();
		Player.RunFrames (1);
	}

	/// <summary>
	/// Four distinct 1x1 textures let Assert.Same tell which one the renderer shows.
	/// </summary>
	static T Switch<T> (float x, float y = 0) where T : BtnSwitchBase {
		T btn = MakeButton<T> (typeof (T).Name, new Vector3 (x, y, 0));
		btn.btn = new Texture2D (1, 1);
		btn.btn1 = new Texture2D (1, 1);
		btn.pushBtn = new Texture2D (1, 1);
		btn.pushBtn1 = new Texture2D (1, 1);
		return btn;
	}

	static void SwitchTo (int state) {
		new GameObject ("SwitchAudioState").AddComponent<SwitchAudioState> ().nowState = state;
		Player.RunFrames (1);
	}
}
