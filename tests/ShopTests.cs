using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests : Scene {
	Audio audio;
	Camera share, goods;
	GameObject dialogue, show, note, up, limit, bg, back1, pay, more, price, equip, pos, buy, cancel, buyF, equipF;

	public ShopTests () {
		MakeCamera ();
		audio = MakeAudio ();
		share = Cam ("Share");
		goods = Cam ("Goods");
		Obj ("Showcase", 10, 0, null, 2.3f);
		dialogue = Obj ("GoodsDialogue", -25, -20, null, -270);
		show = Obj ("ShowGoodsDialogue", -25, -50, null, -270);
		bg = Obj ("Bg");
		up = Obj ("Up");
		limit = Obj ("Limit");
		limit.AddComponent<LimitTagView> ();
		note = Player.MakePrefab ("GoodsNote");
		note.tag = "GoodsNote";
		price = Obj ("NotePrice", 0, 5, dialogue);
		Num<PriceNum> (price);
		pay = Obj ("Pay", 1, 5, dialogue);
		more = Obj ("NoteMore", 2, 5, dialogue);
		equip = Obj ("Equipped", 3, 5, dialogue);
		equip.AddComponent<note_equip> ();
		pos = Obj ("Pos", 4, 5, dialogue);
		back1 = Obj ("Back1", -4, 4);
		BtnMore_shop1 m = Obj ("More1", -6, 4).AddComponent<BtnMore_shop1> ();
		Set (m, "goods_camera", goods, "share_camera", share, "background_classes", bg, "BtnBack_shop", back1);
		Set (back1.AddComponent<BtnBack_shop1> (), "goods_camera", goods, "share_camera", share, "background_classes", bg);
		back1.renderer.enabled = back1.collider.enabled = false;
		buy = Obj ("Buy", 3, -3, dialogue);
		buy.AddComponent<BtnBuy_shop> ().GetMore = m.gameObject;
		cancel = Obj ("Cancel", 5, -3, dialogue);
		cancel.AddComponent<BtnCancel_shop> ();
		buyF = Obj ("PurchaseBtn", 3, 3, show);
		buyF.AddComponent<BtnBuyForever_shop> ().GetMore = m.gameObject;
		equipF = Obj ("EquipBtn", 5, 3, show);
		equipF.AddComponent<BtnBuyForever_shop> ().GetMore = m.gameObject;
	}

	static GameObject Obj (string name, float x = 0, float y = 0, GameObject parent = null, float z = 0) {
		GameObject go = MakeObject (name, default (Vector3), parent);
		go.transform.localPosition = new Vector3 (x, y, z);
		go.tag = name;
		return go;
	}

	static Camera Cam (string name) {
		Camera c = Obj (name).AddComponent<Camera> ();
		c.orthographic = true;
		c.gameObject.AddComponent<TouchMove> ().ScrollView = c;
		return c;
	}

	static T Num<T> (GameObject go) where T : PriceNum {
		T n = go.AddComponent<T> ();
		n.numbersObj = new GameObject[0];
		return n;
	}

	static void Set (object o, params object[] kv) {
		for (int i = 0; i < kv.Length; i += 2) {
			o.GetType ().GetField ((string)kv [i]).SetValue (o, kv [i + 1]);
		}
	}

	T Good<T> (string key, int cost, float x) where T : BtnGoodsBase {
		T g = Obj (key, x).AddComponent<T> ();
		g.good_name = key;
		g.good_price = Obj ("Price", 0, -1, g.gameObject);
		g.good_price.AddComponent<PriceTag> ().good_price = cost;
		Num<PriceNum> (g.good_price);
		g.button_up = up;
		g.note_price = price;
		g.note_pay = pay;
		g.note_more = more;
		Set (g, "goods_note", note, "note_position", pos);
		return g;
	}

	BtnGoodsConsum Consum (string key, int cost, float x) {
		BtnGoodsConsum g = Good<BtnGoodsConsum> (key, cost, x);
		g.goods_Num = Obj ("Count", 0, 1, g.gameObject);
		Num<Numbers> (g.goods_Num);
		g.FadeGoodsNumTag = new[] { g.goods_Num };
		g.LimitTag = limit;
		return g;
	}

	BtnGoodsForever Forever (string key, int cost, float x, int type, int demo) {
		BtnGoodsForever g = Good<BtnGoodsForever> (key, cost, x);
		g.objectType = type;
		g.objectDemo = demo;
		g.CurrentObjectTag = Obj ("Current", 0, 1, g.gameObject);
		return g;
	}

	static int Prefs (string key) {
		return PlayerPrefs.GetInt (key);
	}

	static void Drag (int hold, params int[] ys) {
		Player.PointerDown (new Vector3 (480, ys [0]));
		foreach (int y in ys) {
			Player.PointerMove (new Vector3 (480, y));
			Player.RunFrames (1);
		}
		Player.RunFrames (hold);
		Player.PointerUp ();
	}

	[Fact]
	public void SectionButtonsMoveTheGoodsCameraAndCloseTheDialogue () {
		TouchMove move = goods.GetComponent<TouchMove> ();
		float x = -6;
		foreach (var (name, z, lim) in new[] { ("BtnCharacters", -210, -28), ("BtnVehicle", -150, -62), ("BtnTires", -180, -28), ("BtnSkills", -90, -20), ("BtnProps", -120, -34), ("BtnMore_shop", -240, -34) }) {
			Component b = Obj (name, x += 2, -4).AddComponent (name);
			Texture t = new Texture2D (1, 1);
			Set (b, "goods_camera", goods, "background_classes", bg, "nextbackground", t);
			dialogue.transform.position = Vector3.zero;
			Press (b.gameObject);
			Assert.Equal (new Vector3 (-5, -20, z), goods.transform.position);
			Assert.Equal (lim, move.viewLimit);
			Assert.Same (t, bg.renderer.material.mainTexture);
			Assert.Equal (-270, dialogue.transform.position.z);
		}
		AssertNoErrors ();
	}

	[Fact]
	public void DragScrollsTheGoodsCameraAndItSpringsBackIntoRange () {
		TouchMove move = goods.GetComponent<TouchMove> ();
		move.viewMin = -480;
		move.viewMax = 480;
		Component b = Obj ("BtnVehicle", 4, -4).AddComponent<BtnVehicle> ();
		Set (b, "goods_camera", goods, "background_classes", bg);
		Press (b.gameObject);
		Player.RunSeconds (0.2f);
		Drag (0, 60, 160, 260, 360, 460);
		Assert.Equal (-24, goods.transform.position.y, 3);
		Player.RunSeconds (5);
		Assert.Equal (-62, goods.transform.position.y, 1);
		Drag (60, 460, 360);
		Player.RunSeconds (5);
		Assert.Equal (-20, goods.transform.position.y, 1);
		AssertNoErrors ();
	}

	[Fact]
	public void ConsumableIsBoughtUpTo99AndTooFewCornsOpenTheTopUp () {
		BtnGoodsConsum g = Consum ("Shield", 30, 0);
		PlayerPrefs.SetInt ("CornScore", 40);
		PlayerPrefs.SetInt ("Shield", 98);
		Press (g.gameObject);
		Assert.Equal (Vector3.zero, dialogue.transform.position);
		Press (buy);
		Assert.Equal (new[] { 99, 10 }, new[] { Prefs ("Shield"), Prefs ("CornScore") });
		Assert.Contains (77, Sounds (audio));
		Press (g.gameObject);
		Assert.Equal (new Vector3 (0, 0, 2.3f), limit.transform.position);
		Assert.Equal (-270, dialogue.transform.position.z);
		Player.RunSeconds (2.6f);
		Assert.Equal (new Vector3 (-6, -1.5f, 0), limit.transform.position);
		PlayerPrefs.SetInt ("Shield", 0);
		Press (g.gameObject);
		Press (buy);
		Assert.Equal (new[] { 0, 10 }, new[] { Prefs ("Shield"), Prefs ("CornScore") });
		Assert.True (share.enabled);
		AssertNoErrors ();
	}

	[Fact]
	public void PermanentGoodIsBoughtOnceThenEquippedAndShownInTheShowcase () {
		BtnGoodsForever car7 = Forever ("Car7", 200, -2, 0, 7);
		BtnGoodsForever char2 = Forever ("Char2", 50, 2, 1, 2);
		GameObject car = Player.MakePrefab ("Player");
		car.tag = "Player";
		GameObject driver = Obj ("Driver", 0, 0, car);
		Obj ("CarWheelB", 0, 0, car);
		Obj ("CarWheelF", 0, 0, car);
		GameObject dis = Player.MakePrefab ("Dis");
		dis.tag = "Dis";
		dis.AddComponent<tk2dTextMesh> ();
		dis.AddComponent<DiscriptionInCase> ();
		CarShowcase cs = new GameObject ("Case").AddComponent<CarShowcase> ();
		cs.prefab_body = Enumerable.Repeat (car, 8).ToArray ();
		cs.prefab_dis = Enumerable.Repeat (dis, 13).ToArray ();
		cs.image_driver = cs.image_wheels = Enumerable.Range (0, 8).Select (i => new Texture2D (1, 1)).ToArray ();
		cs.property_driver = "a b c".Split ();
		GameObject mask = Obj ("Mask");
		mask.AddComponent<HeadlightMask> ();
		PlayerPrefs.SetInt ("CornScore", 500);
		PlayerPrefs.SetInt ("Char2", 1);
		Press (car7.gameObject);
		Assert.Equal (new Vector3 (0, 0, 2.3f), show.transform.position);
		Assert.False (mask.renderer.enabled);
		Assert.NotNull (GameObject.FindWithTag ("Player"));
		Press (buyF);
		Assert.Equal (new[] { 300, 1, 7, 1 }, new[] { Prefs ("CornScore"), Prefs ("Car7"), Prefs ("CurrentCar"), Prefs ("car_TotalNum") });
		Assert.True (car7.good_price == null && mask.renderer.enabled && car7.CurrentObjectTag.renderer.enabled);
		Press (char2.gameObject);
		Assert.True (equipF.collider.enabled && equip.renderer.enabled && !buyF.collider.enabled);
		Assert.Same (cs.image_driver [2], GameObject.FindWithTag ("Driver").renderer.material.mainTexture);
		Assert.Equal ("c", GameObject.FindWithTag ("Dis").GetComponent<tk2dTextMesh> ().shownText);
		Press (equipF);
		Assert.Equal (new[] { 300, 2 }, new[] { Prefs ("CornScore"), Prefs ("CurrentCharacter") });
		Assert.Contains (94, Sounds (audio));
		AssertNoErrors ();
	}

	[Fact]
	public void SkillRisesToLevelFiveAtEachLevelsPrice () {
		BtnGoodsSkills s = Good<BtnGoodsSkills> ("Speed", 0, 0);
		s.skillsPrice = new[] { 10, 20, 30, 40, 50 };
		PlayerPrefs.SetInt ("CornScore", 200);
		for (int i = 1; i <= 5; i++) {
			Press (s.gameObject);
			Press (buy);
			Assert.Equal (i, Prefs ("Speed"));
		}
		Assert.Equal (50, Prefs ("CornScore"));
		Assert.False (s.good_price.renderer.enabled);
		Press (s.gameObject);
		Assert.Equal (-270, dialogue.transform.position.z);
		AssertNoErrors ();
	}

	[Fact]
	public void PackageAddsItsGoodsAndIsRefusedWhenOwnedOrAtTheLimit () {
		BtnGoodsPackage car = Good<BtnGoodsPackage> ("Package_Car", 100, -2);
		car.goodslist = new[] { "Car3", "Char1" };
		car.goodsnum = new[] { 1, 1 };
		car.graymask = Obj ("Gray");
		BtnGoodsPackage props = Good<BtnGoodsPackage> ("Package_Props", 10, 2);
		props.goodslist = new[] { "Bomb", "Shield" };
		props.goodsnum = new[] { 3, 3 };
		car.PackageLimit = props.PackageLimit = limit;
		PlayerPrefs.SetInt ("CornScore", 200);
		PlayerPrefs.SetInt ("Shield", 99);
		Press (props.gameObject);
		Assert.Equal (new Vector3 (0, 0, 2.3f), limit.transform.position);
		Player.RunSeconds (2.6f);
		PlayerPrefs.SetInt ("Shield", 2);
		Press (props.gameObject);
		Press (buy);
		Press (car.gameObject);
		Press (buy);
		Assert.Equal (new[] { 90, 3, 5, 1, 1 }, new[] { "CornScore", "Bomb", "Shield", "Car3", "Char1" }.Select (Prefs));
		Assert.True (car.good_price == null && car.graymask.renderer.enabled);
		Press (car.gameObject);
		Assert.Equal (new Vector3 (0, 0, 2.3f), limit.transform.position);
		Assert.Equal (-270, dialogue.transform.position.z);
		AssertNoErrors ();
	}

	[Fact]
	public void CancelClosesBothDialoguesSoALaterBuyChargesOnlyTheNewGood () {
		BtnGoodsForever f = Forever ("Car1", 50, -4, 0, 1);
		BtnGoodsConsum c = Consum ("Shield", 30, -2);
		BtnGoodsConsum d = Consum ("Bomb", 20, 2);
		PlayerPrefs.SetInt ("CornScore", 100);
		Press (f.gameObject);
		Press (c.gameObject);
		Press (cancel);
		Assert.Equal (new[] { -270f, -270f }, new[] { dialogue.transform.position.z, show.transform.position.z });
		Assert.Equal (new[] { "Untagged", "Untagged" }, new[] { f.tag, c.tag });
		Press (d.gameObject);
		Press (buy);
		Assert.Equal (new[] { 80, 0, 1 }, new[] { Prefs ("CornScore"), Prefs ("Shield"), Prefs ("Bomb") });
		AssertNoErrors ();
	}

	[Fact]
	public void TopUpViewOpensAndGoesBackAndShareAwardsCornsTenTimesADay () {
		Press (GameObject.Find ("More1"));
		Assert.True (share.enabled && !goods.enabled && back1.collider.enabled);
		Assert.Equal (20, goods.transform.position.y);
		Press (back1);
		Assert.True (!share.enabled && goods.enabled && !back1.collider.enabled);
		Assert.Equal (-20, goods.transform.position.y);
		ShareAwardShow s = Obj ("Award").AddComponent<ShareAwardShow> ();
		s.awardTips = Obj ("Tips");
		s.mask = Obj ("Mask");
		s.successTips = Obj ("Ok");
		Player.RunFrames (1);
		for (int i = 0; i < 11; i++) {
			s.gameObject.SendMessage ("ShowTime");
		}
		Assert.Equal (500, Prefs ("CornScore"));
		Assert.True (s.successTips.renderer.enabled && !s.awardTips.renderer.enabled);
		Press (Obj ("Back", -2, 4).AddComponent<BtnBack_shop> ().gameObject);
		Assert.Equal ("menu", Application.loadedLevelName);
		AssertNoErrors ();
	}

	[Fact]
	public void FromGameOverTheTopUpOpensAtOnceAndBackReturnsThere () {
		TempValue.gameover_to_shop = true;
		Player.RunFrames (1);
		Assert.True (share.enabled);
		Press (back1);
		Assert.Equal ("gameover", Application.loadedLevelName);
		AssertNoErrors ();
	}

	[Fact]
	public void CornScoreShowsTheCornsOnBothTagsAndFollowsAChange () {
		PlayerPrefs.SetInt ("CornScore", 120);
		PriceNum[] n = { Num<PriceNum> (Obj ("T1", 0, 0, Obj ("Tag1"))), Num<PriceNum> (Obj ("T2", 0, 0, Obj ("Tag2"))) };
		new GameObject ("Corns").AddComponent<CornScore> ().CornScoreTag = n.Select (p => p.transform.parent.gameObject).ToArray ();
		Player.RunFrames (1);
		Assert.Equal (new[] { 120, 120 }, n.Select (p => p.number));
		PlayerPrefs.SetInt ("CornScore", 75);
		Player.RunFrames (1);
		Assert.Equal (new[] { 75, 75 }, n.Select (p => p.number));
		AssertNoErrors ();
	}
}
