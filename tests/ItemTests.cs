using System.Linq;
using UnityEngine;
using Xunit;
using static UnityEngine.Player;
using static Xunit.Assert;

public class ItemTests : Scene {
	Audio audio;
	Car car;

	public ItemTests () {
		MakeCamera ();
		audio = MakeAudio ();
		// The car is tagged Player and has a Rigidbody because the tests read its velocity.
		car = Obj ("Car", "Player").AddComponent<Car> ();
		car.gameObject.AddComponent<Rigidbody> ();
		car.shockWheels = Obj ("Wheels", null, car.gameObject);
		// shockWheels starts inactive so the shock absorber can be seen to enable it.
		car.shockWheels.SetActive (false);
	}

	static GameObject Obj (string name, string tag = null, GameObject parent = null) {
		var go = new GameObject (name);
		if (tag != null) go.tag = tag;
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}
	static T Btn<T> (string prop) where T : Component {
		// The button sits at y 3 under a prefab. Its Numbers has no digit objects.
		var go = MakeObject (prop, Vector3.up * 3, MakePrefab ("prefab"));
		var n = go.AddComponent<Numbers> ();
		n.numbersObj = new GameObject[0];
		// dynamic lets one helper set PropName and count on each button type.
		dynamic b = go.AddComponent<T> ();
		b.PropName = prop;
		b.count = n;
		// Only start-item buttons get a price tag child.
		if (b is StartItemBtnBase) b.priceTag = Obj ("price", null, go);
		return b;
	}
	/// <summary>
	/// One slot transform per x value, all at y 0 and z 0.
	/// </summary>
	static Transform[] Slots (params float[] xs) => xs.Select (x => { var ps = Obj ("PS").transform; ps.position = new Vector3 (x, 0, 0); return ps; }).ToArray ();
	static ItemsController MakeItems () {
		var items = Obj ("Items").AddComponent<ItemsController> ();
		items.Btns = new ItemBtnBase[] { Btn<ItemBtnBlockItemAdd> ("props_CornRescue"), Btn<ItemBtnCornProtection> ("props_CornProtection"), Btn<ItemBtnShockAbsorber> ("props_ShockAbsorber"), Btn<ItemBtnSpeedUp> ("props_RescueCar") };
		((ItemBtnBlockItemAdd)items.Btns [0]).functionPrefab = MakePrefab ("Block");
		((ItemBtnCornProtection)items.Btns [1]).cornProtected = MakePrefab ("Shield");
		items.BtnPSs = Slots (-3, -1, 1, 3);
		return items;
	}
	static LandsController00 MakeLands () {
		var lands = Obj ("Lands", "LandController").AddComponent<LandsController00> ();
		lands.midScene = MakePrefab ("MidScene");
		lands.midScene.tag = "MidScene";
		// Every MakeLands call leaves ThirdThrough at 1 unless a test resets it.
		Set ("ThirdThrough", 1);
		return lands;
	}
	static void Set (params object[] kv) {
		// Arguments go in key, value pairs, and each value must be a boxed int. An odd count
		// throws IndexOutOfRangeException; any other value type throws InvalidCastException.
		for (int i = 0; i < kv.Length; i += 2) PlayerPrefs.SetInt ((string)kv [i], (int)kv [i + 1]);
	}
	static int Get (string key) => PlayerPrefs.GetInt (key);
	/// <summary>
	/// Presses the first child of type T, searching the component's own object too.
	/// </summary>
	static void Press<T> (Component c) where T : Component => Press (c.GetComponentInChildren<T> ().gameObject);

	[Fact]
	public void ItemButtons () {
		Obj ("Append", "PropertyAppend").AddComponent<PropertyAppend> ().append_shockcount = 1.5f;
		Set ("props_CornRescue", 2, "props_CornProtection", 1, "props_ShockAbsorber", 3, "props_RescueCar", 3);
		var items = MakeItems ();
		RunSeconds (1.5f);
		Press<ItemBtnBlockItemAdd> (items);
		// The second press is expected to be refused. props_CornRescue goes 2 to 1, and used times
		// stays at 1.
		Press<ItemBtnBlockItemAdd> (items);
		Equal (new[] { 1, 1 }, new[] { Get ("props_CornRescue"), Get ("BlockItemUsedTimes") });
		Press<ItemBtnCornProtection> (items);
		// Compared to three decimal places.
		Equal (-1.4f, items.GetComponentInChildren<ItemBtnCornProtection> ().transform.position.z, 3);
		True (GameObject.Find ("Block(Clone)") && GameObject.Find ("Shield(Clone)"));
		Press<ItemBtnShockAbsorber> (items);
		True (car.shockWheels.activeSelf);
		Equal (75, Get ("ShockAbsorberNum"));
		Press<ItemBtnSpeedUp> (items);
		RunFrames (1);
		// One physics frame after the press, forward speed is expected to be base speed plus the
		// boost.
		Equal (car.speed + car.speedUpAdd, car.rigidbody.velocity.z);
		Equal (new[] { 47, 43, 45 }, Sounds (audio));
		AssertNoErrors ();
	}

	[Fact]
	public void TimedCards () {
		var straws = MakeStraws ();
		var gui = Obj ("GUI");
		Obj ("PS", "ItemCardPS", gui).transform.localPosition = new Vector3 (1, 2, 3);
		var strong = MakeButton<ItemCardStrawStrongest> ("Card");
		strong.workingTime = 3;
		var others = new ItemCardStateBase[] { MakeButton<NoCardAddCornProtected> ("Card"), MakeButton<ItemCardDoubleCorn> ("Card"), MakeButton<ItemCardStone2Corn> ("Card") };
		// At 0.7 s the card is still unparented. By 0.9 s it is under GUI at the ItemCardPS local
		// position.
		RunSeconds (0.7f);
		Null (strong.transform.parent);
		RunSeconds (0.2f);
		Equal (gui.transform, strong.transform.parent);
		Equal (new Vector3 (1, 2, 3), strong.transform.localPosition);
		// The strongest straw is on layer 12 while the card works and back on 31 once the card is
		// gone.
		Equal (12, straws.StrongerStraw.gameObject.layer);
		Equal (new[] { "DoubleCorn", "Stone2Corn" }, new[] { others [1].tag, others [2].tag });
		Equal (new[] { 43, 43, 46, 46 }, Sounds (audio));
		// A Stone2Corn card made after the others. Within two frames the partOfMouse object is
		// expected gone and protection set.
		MakeButton<ItemCardStone2Corn> ("Late");
		var mouse = Obj ("mouse", "partOfMouse");
		TempValue.isProtected = false;
		RunFrames (2);
		True (mouse == null && TempValue.isProtected);
		// With workingTime 3, the test expects the card hidden between 1.8 and 1.9 s and destroyed
		// between 3.8 and 3.9 s.
		True (RunUntil (() => !strong.renderer.enabled));
		InRange (Time.time, 1.8f, 1.9f);
		True (RunUntil (() => strong == null));
		InRange (Time.time, 3.8f, 3.9f);
		Equal (31, straws.StrongerStraw.gameObject.layer);
		// By about 6 s the other cards are destroyed and protection is off.
		RunSeconds (2.1f);
		All (others, card => True (card == null));
		False (TempValue.isProtected);
		AssertNoErrors ();
	}

	[Fact]
	public void ImmediateCards () {
		var items = MakeItems ();
		RunFrames (1);
		var before = items.GetComponentInChildren<ItemBtnBase> ();
		var cards = new ItemCardImmediateBase[] { MakeButton<ItemCardAddheadLight> ("Card"), MakeButton<ItemCardAddotherChance> ("Card"), MakeButton<ItemCardChangeScene> ("Card"), MakeButton<ItemCardHeadLight> ("Card") };
		string[] props = { "props_HeadLight", "props_TimlyRevive", "props_SkipScene" };
		// Each prop count is still 0 at 0.9 s and is 1 by 1.2 s. The old item button is replaced
		// by a new one.
		RunSeconds (0.9f);
		All (props, p => Equal (0, Get (p)));
		RunSeconds (0.3f);
		All (props, p => Equal (1, Get (p)));
		All (cards, card => True (card == null));
		True (before == null && items.GetComponentInChildren<ItemBtnBase> () != null);
		Equal (new[] { 45, 48 }, Sounds (audio));
		AssertNoErrors ();
	}

	[Fact]
	public void StartItems () {
		var lands = MakeLands ();
		StartItemsController c = null;
		// One frame lets the controller place its buttons before the asserts.
		System.Action make = () => {
			c = Obj ("StartItems").AddComponent<StartItemsController> ();
			c.Btns = new StartItemBtnBase[] { Btn<StartItemBtnCarFly> ("props_HeadStart"), Btn<StartItemBtnSwitchScene> ("props_SkipScene") };
			c.BtnPSs = Slots (-2, 2);
			RunFrames (1);
		};
		Set ("props_HeadStart", 1, "props_SkipScene", 1);
		make ();
		// With both items owned, the buttons take the slots at x -2 and 2.
		Equal (-2f, c.GetComponentInChildren<StartItemBtnCarFly> ().transform.localPosition.x);
		Press<StartItemBtnSwitchScene> (c);
		True (c == null);
		Equal (new[] { 1, 0 }, new[] { Get ("props_HeadStart"), Get ("props_SkipScene") });
		NotEqual (0, lands.nextLandsType);
		True (TempValue.propused && TempValue.isItemsToSwitchScene);
		// With no HeadStart owned, pressing CarFly is expected to take corn instead: 650 becomes
		// 50, so 600 is spent.
		Set ("props_HeadStart", 0, "CornScore", 650, "ThirdThrough", 0);
		make ();
		Equal (Vector3.zero, c.GetComponentInChildren<StartItemBtnCarFly> ().transform.localPosition);
		Press<StartItemBtnCarFly> (c);
		RunFrames (1);
		Equal (new[] { 50, 0 }, new[] { Get ("CornScore"), Get ("props_HeadStart") });
		Equal (car.speed + car.flyAdd, car.rigidbody.velocity.z);
		// An untouched controller is expected to remove itself between 4.8 and 5.1 s after
		// creation.
		make ();
		RunSeconds (4.8f);
		True (c != null);
		RunSeconds (0.3f);
		True (c == null);
		AssertNoErrors ();
	}

	[Fact]
	public void MidSwitchScene () {
		var lands = MakeLands ();
		// The MidScene object sits at z -20 behind the car.
		Obj ("Mid", "MidScene").transform.position = new Vector3 (0, 0, -20);
		Set ("props_SkipScene", 1);
		var b = new[] { -3, 0, 3 }.Select (x => MakeButton<StartItemBtnMidSwitchScene> ("Mid", new Vector3 (x, 0, 0))).ToArray ();
		Press (b [0].gameObject);
		True (b [0] == null && TempValue.isItemsToSwitchScene);
		NotEqual (0, lands.nextLandsType);
		Press (b [1].gameObject);
		// After both presses the single owned SkipScene is spent.
		Equal (0, Get ("props_SkipScene"));
		// The unpressed button is expected to last past 4.5 s and be gone by 4.8 s.
		RunSeconds (4.5f);
		True (b [2] != null);
		RunSeconds (0.3f);
		True (b [2] == null);
		AssertNoErrors ();
	}

	StrawController MakeStraws () {
		var s = Obj ("Straws", null, car.gameObject).AddComponent<StrawController> ();
		s.straws = Enumerable.Range (0, 6).Select (i => Obj ("straw").AddComponent<Straw> ()).ToArray ();
		s.strawTomouse = Obj ("mouth").AddComponent<StrawForMouse> ();
		s.StrongerStraw = Obj ("strongest").AddComponent<Straw> ();
		return s;
	}

	[Fact]
	public void Straws () {
		Set ("skills_VaccumPower", 2);
		var s = MakeStraws ();
		// Order is the six straws, then the mouth, then the strongest straw; 12 marks an active
		// layer and 31 an idle one.
		System.Func<int[]> layers = () => s.straws.Select (x => x.gameObject.layer).Concat (new[] { s.strawTomouse.gameObject.layer, s.StrongerStraw.gameObject.layer }).ToArray ();
		RunFrames (1);
		// With VaccumPower 2, straw 2 and the mouth start on layer 12.
		Equal (new[] { 31, 31, 12, 31, 31, 31, 12, 31 }, layers ());
		s.SendMessage ("setStrawStrongest", true);
		s.SendMessage ("setStrawInFly", true);
		s.SendMessage ("setStrawCollison", false);
		Equal (new[] { 31, 31, 31, 31, 31, 12, 31, 12 }, layers ());
		s.SendMessage ("setFlashStraw", true);
		Equal (new[] { 31, 31, 12, 31, 31, 12, 31, 12 }, layers ());
		AssertNoErrors ();
	}

	[Fact]
	public void ObstacleCounts () {
		Obj ("TouchController").AddComponent<TouchController> ();
		var a = Obj ("Achievement", "AchievementController").AddComponent<AchievementController> ();
		// NoDestroy keeps the controller alive through the level load below.
		a.gameObject.AddComponent<NoDestroy> ();
		Obj ("early").AddComponent<ObstacleL> ();
		RunFrames (5);
		for (int i = 0; i < 2; i++) Obj ("L").AddComponent<ObstacleL> ();
		Obj ("S").AddComponent<ObstacleS> ();
		RunFrames (1);
		// Three ObstacleL exist, but only the two made after the first five frames are expected to
		// be counted.
		Equal (new[] { 2, 1 }, new[] { a.largeObsNum, a.smallObsNum });
		Set ("isTeached", 1);
		BtnPlay play = MakeButton<BtnPlay> ("Play");
		play.pushAchievementGUI = Obj ("GUI");
		SetLevelBuilder ("game", () => Obj ("S").AddComponent<ObstacleS> ());
		Press (play.gameObject);
		RunFrames (1);
		// Play clears the counts. Only the small obstacle built by the loaded game level counts
		// afterwards.
		Equal (new[] { 0, 1 }, new[] { a.largeObsNum, a.smallObsNum });
		AssertNoErrors ();
	}
}
