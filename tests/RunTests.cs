/*
 * Xunit tests for a run: the car drives along z, distance and score count, land types change, mid
 * scenes swap backgrounds and bosses, reward banners show, and item buttons act. Game builds the
 * whole run scene and keeps the parts the tests read in fields. At moves the car to a z and runs a
 * frame. Lands records changes of nextLandsType up to a distance. Until runs until a condition
 * holds and then one more frame.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests : Scene {
	Car car;
	Numbers score;
	AnimReward banner;
	HigherDisTag best;
	GameObject gui, shield, tree0;
	Audio audio;
	Rigidbody[] bosses;

	/// <summary>
	/// The tag equals the name, so tag lookups in the tested code find these objects.
	/// </summary>
	static GameObject Obj (string tag, GameObject parent = null, float x = 0, float y = 0) {
		GameObject go = MakeObject (tag, new Vector3 (x, y, 0), parent);
		go.tag = tag;
		return go;
	}
	/// <summary>
	/// No digit objects are attached, so tests read only its number value.
	/// </summary>
	static Numbers Num (string tag = "Untagged") {
		Numbers n = Obj (tag).AddComponent<Numbers> ();
		n.numbersObj = new GameObject[0];
		return n;
	}

	/// <summary>
	/// The skip prefab sits at x 100 beside the GUI camera, the two trees are 60 apart in z, and
	/// audio is left playing for the mid-scene checks.
	/// </summary>
	void Game () {
		car = Obj ("Player").AddComponent<Car> ();
		car.gameObject.AddComponent<Rigidbody> ();
		car.speed = 60;
		car.shockWheels = Obj ("Wheels", car.gameObject);
		car.shockWheels.SetActive (false);
		shield = Obj ("partOfMouse", car.gameObject);
		MakeCamera ().transform.parent = car.transform;
		Camera side = MakeCamera ("Side", "CameraPerspective");
		side.orthographic = false;
		side.transform.parent = car.transform;
		SpritesController sprites = side.gameObject.AddComponent<SpritesController> ();
		sprites.DuskBird = Player.MakePrefab ("DuskBird");
		sprites.NightWizard = Player.MakePrefab ("NightWizard");
		sprites.GroundSpider = Player.MakePrefab ("GroundSpider");
		sprites.RainDragonfly = Player.MakePrefab ("RainDragonfly");
		GameObject skip = Player.MakePrefab ("Skip");
		skip.AddComponent<Renderer> ();
		skip.AddComponent<BoxCollider> ();
		skip.AddComponent<StartItemBtnMidSwitchScene> ();
		skip.transform.position = new Vector3 (100, -3, 0);
		GameObject mid = Player.MakePrefab ("MidScene");
		mid.tag = "MidScene";
		mid.AddComponent<MidScene> ().switchSceneBtn = skip;
		Obj ("LandController").AddComponent<LandsController00> ().midScene = mid;
		Num ("DisScore");
		score = Num ("Score");
		new GameObject ("Numbers").AddComponent<NumbersController> ();
		GameObject guiCam = MakeCamera ("GUI", "GUICamera").gameObject;
		guiCam.transform.position = new Vector3 (100, 0, -10);
		banner = Obj ("Banner", guiCam, 100, 20).AddComponent<AnimReward> ();
		banner.cornsNum = Num ();
		banner.distanceNum = Num ();
		banner.showPosition = new Vector3 (0, 1, 10);
		RewardInGame reward = new GameObject ("Reward").AddComponent<RewardInGame> ();
		reward.rewardlog = banner;
		reward.higherdis = best = Obj ("Best").AddComponent<HigherDisTag> ();
		// Order is Sun, NightFrost, GroundPig, RainCloud; tests index bosses by it.
		bosses = new[] { "Sun", "NightFrost", "GroundPig", "RainCloud" }.Select (tag => Obj (tag).AddComponent<Rigidbody> ()).ToArray ();
		bosses [0].gameObject.AddComponent<Sun> ();
		bosses [1].gameObject.AddComponent<NightFrost> ();
		bosses [2].gameObject.AddComponent<GroundPig> ();
		bosses [3].gameObject.AddComponent<RainBoss> ();
		gui = Obj ("GamingGUI", guiCam, 100, 4);
		gui.AddComponent<GamingGUI> ().shieldIndicator = Obj ("Indicator", gui);
		Dusk_Tree bg = Obj ("BackGround").AddComponent<Dusk_Tree> ();
		tree0 = Obj ("T0", bg.gameObject);
		GameObject tree1 = Obj ("T1", bg.gameObject);
		tree1.transform.position = new Vector3 (0, 0, 60);
		bg.trees = new[] { tree0.AddComponent<tree> (), tree1.AddComponent<tree> () };
		bg.currenttree = bg.trees [0];
		bg.child_bg1 = tree0;
		bg.child_bg2 = tree1;
		bg.child_other1 = bg.child_other2 = new GameObject[0];
		bg.bg_dusk = "dusk";
		bg.bg_night = "night";
		bg.bg_under = "under";
		bg.bg_rain = "rain";
		audio = MakeAudio ();
		audio.audio.Play ();
	}

	void At (float z) {
		car.transform.position = new Vector3 (0, 0, z);
		Player.RunFrames (1);
	}

	/// <summary>
	/// Only changes are appended, so a run through 0, 1, 0 gives three entries. The test fails if
	/// RunUntil returns false before dis reaches until.
	/// </summary>
	static List<int> Lands (int until) {
		List<int> lands = new List<int> { TempValue.nextLandsType };
		Assert.True (Player.RunUntil (() => {
			if (TempValue.nextLandsType != lands.Last ()) lands.Add (TempValue.nextLandsType);
			return TempValue.dis >= until;
		}, 9000));
		return lands;
	}

	static void Until (System.Func<bool> done) {
		Assert.True (Player.RunUntil (done, 9000));
		Player.RunFrames (1);
	}

	[Fact]
	public void NumbersCountDistanceAndScoreAndAlternateLandsWithoutTheNewScene () {
		Game ();
		// Without the new scene, the first 2060 of distance gives lands 0, 1, 0, a score of 13
		// times the distance and NightSceneClock 1. A jump to 3000 inside the mid scene keeps next
		// land 0 for 30 frames. At 7000 the score reads 92000 and next land turns 1 a frame later.
		// At 3000000 the score reads 99999999.
		Assert.Equal (new[] { 0, 1, 0 }, Lands (2060));
		Assert.Equal (13 * TempValue.dis, score.number);
		Assert.Equal (1, PlayerPrefs.GetInt ("NightSceneClock"));
		Until (() => TempValue.inMidScene);
		At (3000);
		Player.RunFrames (30);
		Assert.Equal (0, TempValue.nextLandsType);
		At (7000);
		Assert.Equal (92000, score.number);
		Player.RunFrames (1);
		Assert.Equal (1, TempValue.nextLandsType);
		At (3000000);
		Assert.Equal (99999999, score.number);
		AssertNoErrors ();
	}

	[Theory, InlineData (0), InlineData (1)]
	public void PaidRunGoesOneTwoRandomThreeRandomNeverRepeating (int third) {
		IAPnewscene store = new GameObject ("IAPnewscene").AddComponent<IAPnewscene> ();
		store.gui_fullscreen = new GameObject ("FullScreen");
		store.SendMessage ("NewSceneUnclock");
		PlayerPrefs.SetInt ("ThirdThrough", third);
		Game ();
		List<int> lands = Lands (6100);
		Assert.Equal (7, lands.Count);
		if (third == 0) Assert.Equal (new[] { 0, 1, 2 }, lands.Take (3));
		Assert.Equal (3, lands [4]);
		Assert.InRange (lands [5], 0, 2);
		Assert.Equal (1, PlayerPrefs.GetInt ("ThirdThrough"));
		Assert.Equal (1, PlayerPrefs.GetInt ("AllThrough"));
		AssertNoErrors ();
	}

	[Fact]
	public void PaidRunWhoseThirdStepFallsInAMidSceneStillPicksLandsAfterTheFifth () {
		IAPnewscene store = new GameObject ("IAPnewscene").AddComponent<IAPnewscene> ();
		store.gui_fullscreen = new GameObject ("FullScreen");
		store.SendMessage ("NewSceneUnclock");
		Game ();
		Until (() => TempValue.inMidScene);
		At (3000);
		Assert.Equal (0, PlayerPrefs.GetInt ("ThirdThrough"));
		Until (() => !TempValue.inMidScene);
		At (5000);
		Player.RunFrames (1);
		Assert.Equal (1, PlayerPrefs.GetInt ("ThirdThrough"));
		Assert.Equal (2, Lands (6100).Count);
		AssertNoErrors ();
	}

	[Fact]
	public void MidScenesSwitchTheLandRewardAndRestoreTheRun () {
		// The first mid scene stops every boss, moves GamingGUI, slows the car to 20, removes the
		// shield, hides its indicator, pays 100 corns and shows the banner. The switch brings
		// night textures, a NightWizard ahead, NightFrost at 20 and silent music. Afterwards the
		// GUI, speed 60, music and a Skip clone return on land 1. Pressing Skip spends the prop,
		// so the third scene pays nothing.
		PlayerPrefs.SetInt ("ThirdThrough", 1);
		PlayerPrefs.SetInt ("props_SkipScene", 1);
		Game ();
		bosses [0].velocity = Vector3.forward;
		Vector3 shown = gui.transform.localPosition;
		Until (() => TempValue.inMidScene);
		Assert.All (bosses, b => Assert.Equal (Vector3.zero, b.velocity));
		Assert.NotEqual (shown, gui.transform.localPosition);
		Assert.Equal (20, car.rigidbody.velocity.z);
		Assert.True (shield == null);
		Assert.False (gui.GetComponent<GamingGUI> ().shieldIndicator.renderer.enabled);
		Assert.Equal (100, PlayerPrefs.GetInt ("CornScore"));
		Assert.Equal (banner.showPosition, banner.transform.localPosition);
		Until (() => TempValue.throughMidScene == 1);
		Assert.Equal ("night", tree0.renderer.material.mainTexture.name);
		Assert.True (GameObject.Find ("NightWizard(Clone)").transform.position.z > car.transform.position.z);
		Assert.Equal (20, bosses [1].velocity.z);
		Assert.False (audio.audio.isPlaying);
		Assert.Contains (60, Sounds (audio));
		Until (() => !TempValue.inMidScene);
		Assert.Equal (shown, gui.transform.localPosition);
		Assert.Equal (60, car.rigidbody.velocity.z);
		Assert.True (audio.audio.isPlaying);
		Assert.NotNull (GameObject.Find ("Skip(Clone)"));
		Assert.Equal (1, TempValue.curLandsType);
		Until (() => TempValue.inMidScene);
		Assert.All (bosses, b => Assert.Equal (Vector3.zero, b.velocity));
		Assert.Equal (300, PlayerPrefs.GetInt ("CornScore"));
		Until (() => !TempValue.inMidScene);
		Press (GameObject.Find ("Skip(Clone)"));
		Assert.Equal (0, PlayerPrefs.GetInt ("props_SkipScene"));
		Until (() => TempValue.throughMidScene == 3 && !TempValue.inMidScene);
		Assert.Equal (300, PlayerPrefs.GetInt ("CornScore"));
		Assert.Null (GameObject.Find ("Skip(Clone)"));
		AssertNoErrors ();
	}

	[Fact]
	public void RewardBannersAtMilestonesAndTheBestDistanceTagOnce () {
		PlayerPrefs.SetInt ("BestDis", 700);
		Game ();
		Player.RunFrames (1);
		List<int> banners = new List<int> ();
		foreach (int z in new[] { 300, 500, 700, 1000, 1500, 2000, 2500, 3000, 4000, 30000, 32500, 35000, 40000 }) {
			At (z);
			if (banners.LastOrDefault () != banner.distanceNum.number) banners.Add (banner.distanceNum.number);
			Assert.Equal (z >= 700, best.renderer.enabled);
		}
		Assert.Equal (new[] { 500, 1000, 1500, 2500, 4000, 30000, 35000, 40000 }, banners);
		Player.RunSeconds (4);
		At (50000);
		Assert.False (best.renderer.enabled);
		Assert.Single (Player.Log, line => line.StartsWith ("Reward:"));
		Assert.Equal (banner.showPosition, banner.transform.localPosition);
		AssertNoErrors ();
	}

	[Fact]
	public void CarDrivesAlongZWithBoostHeadStartShockWheelsAndReset () {
		Game ();
		car.flyTime = 60;
		// Each item is saved with 5 uses. The speed-up gives 70 and clears fillSpeedUp, then falls
		// back to 60 after 3.1 s. The head start gives 80, and after a mid scene the speed returns
		// to 60.
		GameObject speedUp = Item<ItemBtnSpeedUp> ("props_RescueCar", 0);
		GameObject fly = Item<StartItemBtnCarFly> ("props_HeadStart", 2);
		GameObject wheels = Item<ItemBtnShockAbsorber> ("props_ShockAbsorber", -2);
		Player.RunSeconds (2);
		Assert.Equal (new Vector3 (0, 0, 60), car.rigidbody.velocity);
		Press (speedUp);
		Player.RunFrames (1);
		Assert.Equal (70, car.rigidbody.velocity.z);
		Assert.False (TempValue.fillSpeedUp);
		Player.RunSeconds (3.1f);
		Assert.Equal (60, car.rigidbody.velocity.z);
		Press (fly);
		Player.RunFrames (1);
		Assert.Equal (80, car.rigidbody.velocity.z);
		Press (wheels);
		Assert.True (car.shockWheels.activeSelf);
		Until (() => TempValue.inMidScene);
		Until (() => !TempValue.inMidScene);
		Assert.Equal (60, car.rigidbody.velocity.z);
		AssertNoErrors ();
	}

	GameObject Item<T> (string prop, float y) where T : Component {
		PlayerPrefs.SetInt (prop, 5);
		// T is only constrained to Component, so PropName and count are set through dynamic.
		dynamic button = MakeButton<T> (prop, new Vector3 (100, y, 0));
		button.PropName = prop;
		button.count = Num ();
		return button.gameObject;
	}
}
