/*
 * Builds a shop scene in the constructor: main camera and audio, two scrollable cameras (Share and
 * Goods), dialogs parked at z -270, a limit tag, a note prefab, and buttons whose component type
 * matches their name. Btn wires the shared objects into each button by reflection, so each script
 * receives what it needs. Tests press buttons, then check PlayerPrefs values, camera states and
 * positions. A dialog at z -270 counts as closed.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static UnityEngine.Player;
using static UnityEngine.PlayerPrefs;

public class ShopTests : Scene {
	Camera share, goods;
	GameObject dlg, show, note, up, limit, bg, back1, more1, price, pay, more, buy, buyF, equipF;

	public ShopTests () {
		MakeCamera ();
		MakeAudio ();
		share = Cam ("Share");
		goods = Cam ("Goods");
		Obj ("Showcase", 10, 0, null, 2.3f);
		// Both dialogs start at z -270, the closed position the tests compare against.
		dlg = Obj ("GoodsDialogue", -25, -20, null, -270);
		show = Obj ("ShowGoodsDialogue", -25, -50, null, -270);
		(bg = Obj ("Bg")).collider.enabled = false;
		(up = Obj ("Up")).collider.enabled = false;
		(limit = Obj ("Limit", -6, -1.5f)).AddComponent<LimitTagView> ();
		(note = MakePrefab ("GoodsNote")).tag = "GoodsNote";
		price = Num<PriceNum> (Obj ("NotePrice", 0, 5, dlg));
		pay = Obj ("Pay", 1, 5, dlg);
		more = Obj ("NoteMore", 2, 5, dlg);
		Obj ("Equipped", 3, 5, dlg).AddComponent<note_equip> ();
		(back1 = Btn ("BtnBack_shop1", -4, 4)).collider.enabled = false;
		more1 = Btn ("BtnMore_shop1", -6, 4);
		buy = Btn ("BtnBuy_shop", 3, -3, dlg);
		Btn ("BtnCancel_shop", 5, -3, dlg);
		(buyF = Btn ("BtnBuyForever_shop", 3, 3, show)).tag = "PurchaseBtn";
		(equipF = Btn ("BtnBuyForever_shop", 5, 3, show)).tag = "EquipBtn";
	}

	/// <summary>
	/// AddComponent takes the type by its name, so the object's name decides the script.
	/// Resources.Load with the same name provides its next background texture. note_position and
	/// button_up both receive the Up object.
	/// </summary>
	GameObject Btn (string t, float x, float y, GameObject p = null) {
		GameObject go = Obj (t, x, y, p);
		// The same name and value list goes to every button. Set skips names the component lacks,
		// so one list serves all button types.
		Set (go.AddComponent (t), "BtnBack_shop", back1, "goods_camera", goods, "share_camera", share, "background_classes", bg, "nextbackground", Resources.Load (t), "GetMore", more1, "button_up", up, "note_position", up,
			"note_price", price, "note_pay", pay, "note_more", more, "goods_note", note, "LimitTag", limit, "PackageLimit", limit);
		return go;
	}

	/// <summary>
	/// The tag equals the name, so scripts that search by tag find these objects. The local
	/// position is set after parenting, so x and y are relative to the parent.
	/// </summary>
	static GameObject Obj (string n, float x = 0, float y = 0, GameObject p = null, float z = 0) {
		GameObject go = MakeObject (n, default (Vector3), p);
		go.transform.localPosition = new Vector3 (x, y, z);
		go.tag = n;
		return go;
	}

	static Camera Cam (string n) {
		Camera c = Obj (n).AddComponent<Camera> ();
		c.orthographic = true;
		// Each scroll camera drives itself through TouchMove, with its view bounded between -480
		// and 480.
		Set (c.gameObject.AddComponent<TouchMove> (), "ScrollView", c, "viewMin", -480f, "viewMax", 480f);
		return c;
	}

	static GameObject Num<T> (GameObject go) where T : PriceNum {
		// An empty digit array lets the number display keep a value without any digit objects.
		go.AddComponent<T> ().numbersObj = new GameObject[0];
		return go;
	}

	static void Set (object o, params object[] kv) {
		// The arguments are name and value pairs. GetField returns null for a missing name, and
		// the ?. then skips that pair.
		for (int i = 0; i < kv.Length; i += 2) o.GetType ().GetField ((string)kv [i])?.SetValue (o, kv [i + 1]);
	}

	static int[] Saved (params string[] k) { return k.Select (key => GetInt (key)).ToArray (); }

	static void Press (Component c) { Press (c.gameObject); }

	static float Z (GameObject go) { return go.transform.position.z; }

	/// <summary>
	/// Builds a goods button of type T at x, with Count and Price children; the price tag holds
	/// cost, and type and demo fill objectType and objectDemo.
	/// </summary>
	T Good<T> (string key, int cost, float x, int type = 0, int demo = 0) where T : BtnGoodsBase {
		T g = Btn (typeof (T).Name, x, 0).GetComponent<T> ();
		GameObject c = Num<Numbers> (Obj ("Count", 0, 1, g.gameObject)), p = Num<PriceNum> (Obj ("Price", 0, -1, g.gameObject));
		p.AddComponent<PriceTag> ().good_price = cost;
		Set (g, "good_name", key, "good_price", p, "goods_Num", c, "FadeGoodsNumTag", new[] { c }, "objectType", type, "objectDemo", demo, "CurrentObjectTag", c);
		return g;
	}

	/// <summary>
	/// Drags vertically at x 480 through the given screen heights, one frame each, then waits 5 s
	/// so the scroll can settle.
	/// </summary>
	static void Drag (params int[] ys) {
		foreach (int y in ys) {
			PointerDown (new Vector3 (480, y));
			RunFrames (1);
		}
		PointerUp ();
		RunSeconds (5);
	}

	[Fact]
	public void Sections () {
		// Each tuple holds the section name, the goods camera's expected z, its view limit, and
		// whether the show dialog must stay closed (1) or opens at z 0 (0). Buttons sit at x z/40,
		// e.g. -210 gives -5.25, so they do not overlap.
		foreach (var (name, z, lim, sz) in new[] { ("Characters", -210, -28, 1), ("Vehicle", -150, -62, 1), ("Tires", -180, -28, 1), ("Props", -120, -34, 1), ("Skills", -90, -20, 1), ("More_shop", -240, -34, 0) }) {
			dlg.transform.position = show.transform.position = default;
			Press (Btn ("Btn" + name, z / 40f, -4));
			Assert.True (goods.transform.position == new Vector3 (-5, -20, z) && goods.GetComponent<TouchMove> ().viewLimit == lim && bg.renderer.material.mainTexture.name == "Btn" + name && Z (dlg) == -270 && Z (show) == -270 * sz);
		}
		AssertNoErrors ();
	}

	[Fact]
	public void DragScrolls () {
		Press (Btn ("BtnVehicle", 4, -4));
		Drag (60, 160, 260, 360, 460);
		Assert.Equal (-62, goods.transform.position.y, 1);
		Drag (460, 360, 260, 160, 60);
		Assert.Equal (-20, goods.transform.position.y, 1);
		AssertNoErrors ();
	}

	[Fact]
	public void BuyConsumable () {
		var g = Good<BtnGoodsConsum> ("Shield", 30, 0);
		SetInt ("CornScore", 40); SetInt ("Shield", 98);
		Press (g);
		Press (buy);
		Assert.Equal (new[] { 99, 10 }, Saved ("Shield", "CornScore"));
		Press (g);
		Assert.True (Z (limit) == 2.3f && Z (dlg) == -270);
		RunSeconds (2.6f);
		Assert.Equal (-1.5f, limit.transform.position.y);
		SetInt ("Shield", 0);
		Press (g);
		Press (buy);
		Assert.True (share.enabled && GetInt ("Shield") == 0 && GetInt ("CornScore") == 10);
		AssertNoErrors ();
	}

	[Fact]
	public void BuyPermanent () {
		var car7 = Good<BtnGoodsForever> ("Car7", 200, -2, 0, 7);
		var char2 = Good<BtnGoodsForever> ("Char2", 50, 2, 1, 2);
		GameObject car = MakePrefab ("Car"), dis = MakePrefab ("Dis");
		var tex = new[] { null, null, new Texture2D (1, 1) };
		dis.AddComponent<DiscriptionInCase> ();
		dis.AddComponent<tk2dTextMesh> ();
		var mask = Obj ("Mask").AddComponent<HeadlightMask> ();
		foreach (string n in "Driver CarWheelB CarWheelF".Split ()) Obj (n, 0, 0, car);
		Set (new GameObject ("Case").AddComponent<CarShowcase> (), "prefab_body", Enumerable.Repeat (car, 8).ToArray (), "prefab_dis", Enumerable.Repeat (dis, 13).ToArray (),
			"image_driver", tex, "image_wheels", tex, "property_driver", "a b c".Split ());
		car.tag = "Player";
		// A car tagged Player is placed in the scene; the showcase checks find its children tagged
		// Driver and CarWheelB.
		Object.Instantiate (car);
		SetInt ("CornScore", 500); SetInt ("Char2", 1); SetInt ("CurrentWheels", 2);
		Press (car7);
		Assert.False (mask.renderer.enabled);
		Assert.Same (tex [2], GameObject.FindWithTag ("CarWheelB").renderer.material.mainTexture);
		Press (buyF);
		Assert.Equal (new[] { 300, 1, 7, 1 }, Saved ("CornScore", "Car7", "CurrentCar", "car_TotalNum"));
		Assert.True (car7.good_price == null && mask.renderer.enabled);
		Press (char2);
		Assert.Same (tex [2], GameObject.FindWithTag ("Driver").renderer.material.mainTexture);
		// The description shows property_driver[2], c, for the character with demo 2.
		Assert.Equal ("c", GameObject.Find ("Dis(Clone)").GetComponent<tk2dTextMesh> ().shownText);
		Press (equipF);
		Assert.Equal (new[] { 300, 2 }, Saved ("CornScore", "CurrentCharacter"));
		AssertNoErrors ();
	}

	[Fact]
	public void Skills () {
		var s = Good<BtnGoodsSkills> ("Speed", 0, 0);
		s.skillsPrice = new[] { 10, 20, 30, 40, 50 };
		SetInt ("CornScore", 200);
		for (int i = 0; i < 5; i++) {
			Press (s);
			Press (buy);
		}
		Press (s);
		Assert.True (GetInt ("CornScore") == 50 && GetInt ("Speed") == 5 && !s.good_price.renderer.enabled && Z (dlg) == -270);
		AssertNoErrors ();
	}

	[Fact]
	public void BuyPackages () {
		var car = Good<BtnGoodsPackage> ("Package_Car", 100, -2);
		var props = Good<BtnGoodsPackage> ("Package_Props", 10, 2);
		Set (car, "goodslist", new[] { "Car3", "Char1" }, "goodsnum", new[] { 1, 1 }, "graymask", Obj ("Gray"));
		Set (props, "goodslist", new[] { "Bomb", "Shield" }, "goodsnum", new[] { 3, 3 });
		SetInt ("CornScore", 200); SetInt ("Shield", 99);
		Press (props);
		Assert.Equal (2.3f, Z (limit));
		SetInt ("Shield", 2);
		Press (props);
		Press (buy);
		Press (car);
		Press (buy);
		Assert.Equal (new[] { 90, 3, 5, 1, 1 }, Saved ("CornScore", "Bomb", "Shield", "Car3", "Char1"));
		Assert.True (car.good_price == null && car.graymask.renderer.enabled);
		AssertNoErrors ();
	}

	[Fact]
	public void CancelClears () {
		var f = Good<BtnGoodsForever> ("Car1", 50, -4);
		var c = Good<BtnGoodsConsum> ("Shield", 30, -2);
		var d = Good<BtnGoodsConsum> ("Bomb", 20, 2);
		SetInt ("CornScore", 100);
		Press (f);
		Press (c);
		Press (GameObject.Find ("BtnCancel_shop"));
		Assert.True (Z (dlg) == -270 && Z (show) == -270 && f.tag == c.tag && c.tag == "Untagged");
		Press (d);
		Press (buy);
		Assert.Equal (new[] { 80, 0, 1 }, Saved ("CornScore", "Shield", "Bomb"));
		AssertNoErrors ();
	}

	[Fact]
	public void TopUpView () {
		Press (more1);
		Assert.True (share.enabled && !goods.enabled && goods.transform.position.y == 20);
		var s = Obj ("Award").AddComponent<ShareAwardShow> ();
		Set (s, "awardTips", Obj ("Tips"), "mask", Obj ("Mask", -4, 4, null, -1), "successTips", Obj ("Ok"));
		RunFrames (1);
		for (int i = 0; i < 11; i++) s.gameObject.SendMessage ("ShowTime");
		Assert.True (GetInt ("CornScore") == 500 && s.successTips.renderer.enabled && !s.awardTips.renderer.enabled);
		Press (back1);
		Assert.True (share.enabled && !goods.enabled);
		RunSeconds (4);
		Assert.False (s.mask.collider.enabled);
		Press (back1);
		Assert.True (!share.enabled && goods.enabled && goods.transform.position.y == -20);
		Press (Btn ("BtnBack_shop", -2, 4));
		Assert.Equal ("menu", Application.loadedLevelName);
		AssertNoErrors ();
	}

	[Fact]
	public void FromGameOver () {
		// With the flag set, back must load gameover rather than returning inside the shop.
		TempValue.gameover_to_shop = true;
		Press (back1);
		Assert.Equal ("gameover", Application.loadedLevelName);
		AssertNoErrors ();
	}

	[Fact]
	public void CornScoreTags () {
		GameObject[] n = { Num<PriceNum> (Obj ("Tag1")), Num<PriceNum> (Obj ("Tag2")) };
		new GameObject ("Corns").AddComponent<CornScore> ().CornScoreTag = n;
		foreach (int corns in new[] { 120, 75 }) {
			SetInt ("CornScore", corns);
			RunFrames (1);
			Assert.Equal (new[] { corns, corns }, n.Select (p => p.GetComponent<PriceNum> ().number));
		}
		AssertNoErrors ();
	}
}
