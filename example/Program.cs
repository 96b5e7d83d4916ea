// The start: the engine would load the logo scene and call its scripts; this program builds that
// scene in code, runs frames until the game reaches "menu" through "start", then presses and
// releases the menu's Store button and runs until "shop" loads. Each level is printed with the
// game time as it loads.
using System;
using UnityEngine;

static class Program {
	static void Main () {
		Player.Reset ();
		Player.LevelLoaded += level => Console.WriteLine ("{0,6:F2} s  {1}", Time.time, level);
		Player.SetLevelBuilder ("logo", BuildLogo);
		Player.SetLevelBuilder ("start", () => new GameObject ("StartInit").AddComponent<StartInit> ());
		Player.SetLevelBuilder ("menu", BuildMenu);
		Player.LoadLevelNow ("logo");
		Player.RunUntil (() => Application.loadedLevelName == "menu");
		Player.RunFrames (3);
		GameObject store = GameObject.Find ("BtnStore");
		Player.PointerDown (Player.PixelOf (store));
		Player.RunFrames (1);
		Player.PointerUp ();
		Player.RunUntil (() => Application.loadedLevelName == "shop", 10);
		foreach (string line in Player.Log) {
			if (line.StartsWith ("Exception:")) {
				Console.WriteLine (line);
			}
		}
	}

	/// The logo scene: the logo, its back and the maker's name are children of the controller's
	/// object, which NoDestroy keeps across the load of "start" until LogoController loads "menu".
	static void BuildLogo () {
		GameObject root = new GameObject ("LogoController");
		root.AddComponent<NoDestroy> ();
		GameObject logo = Sprite ("logo", root);
		GameObject logoBack = Sprite ("logoBack", root);
		GameObject alnoviaSoft = Sprite ("alnoviaSoft", root);
		alnoviaSoft.AddComponent<AlnoviaSoft> ();
		LogoController controller = root.AddComponent<LogoController> ();
		controller.logo = logo;
		controller.logoBack = logoBack;
		controller.alnoviaSoft = alnoviaSoft;
	}

	/// The menu with its Store button, the Audio and SingleAudio objects and a camera.
	static void BuildMenu () {
		GameObject camera = new GameObject ("Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3 (0, 0, -10);
		camera.AddComponent<Camera> ().orthographic = true;
		GameObject audioObject = new GameObject ("Audio");
		audioObject.tag = "Audio";
		audioObject.AddComponent<AudioSource> ();
		Audio audio = audioObject.AddComponent<Audio> ();
		audio.soundAudio = audioObject.AddComponent<AudioSource> ();
		audio.sounds = new AudioClip[100];
		for (int i = 0; i < audio.sounds.Length; i++) {
			audio.sounds[i] = Player.MakeClip ("sound" + i);
		}
		GameObject single = new GameObject ("SingleAudio");
		single.tag = "SingleAudio";
		single.AddComponent<AudioSource> ();
		single.AddComponent<AudioSingle> ();
		GameObject store = new GameObject ("BtnStore");
		store.AddComponent<Renderer> ();
		store.AddComponent<BoxCollider> ();
		store.AddComponent<BtnStore> ();
	}

	static GameObject Sprite (string name, GameObject parent) {
		GameObject sprite = new GameObject (name);
		sprite.AddComponent<Renderer> ();
		sprite.transform.parent = parent.transform;
		return sprite;
	}
}
