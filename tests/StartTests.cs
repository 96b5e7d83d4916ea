/*
 * Runs the boot chain from a persistent logo controller to the menu, then presses the store button
 * and expects the shop. Level builders stand in for the start and menu scenes, and a LevelLoaded
 * handler records each loaded level name in order.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StartTests : Scene {
	[Fact]
	public void LogoSceneReachesMenuThroughStartAndStoreLoadsShop () {
		List<string> levels = new List<string> ();
		// The list receives every level name as it loads, so the final assertion checks the whole
		// order.
		Player.LevelLoaded += levels.Add;
		Player.SetLevelBuilder ("start", () => new GameObject ("StartInit").AddComponent<StartInit> ());
		// The menu builder creates BtnStore, the button pressed once the menu is loaded.
		Player.SetLevelBuilder ("menu", () => {
			MakeCamera ();
			MakeAudio ();
			MakeSingleAudio ();
			MakeButton<BtnStore> ("BtnStore");
		});
		GameObject root = new GameObject ("LogoController");
		root.AddComponent<NoDestroy> ();
		LogoController logo = root.AddComponent<LogoController> ();
		logo.logo = MakeObject ("logo", Vector3.zero, root);
		logo.logoBack = MakeObject ("logoBack", Vector3.zero, root);
		logo.alnoviaSoft = MakeObject ("alnoviaSoft", Vector3.zero, root);
		logo.alnoviaSoft.AddComponent<AlnoviaSoft> ();

		Assert.True (Player.RunUntil (() => Application.loadedLevelName == "menu"));
		Press (GameObject.Find ("BtnStore"));
		Player.RunFrames (1);

		Assert.Equal (new[] { "start", "menu", "shop" }, levels);
		AssertNoErrors ();
	}
}
