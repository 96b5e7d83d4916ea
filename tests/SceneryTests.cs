/*
 * Checks the background scenery scrollers, animated foes, the cutscene director and a few small
 * sample scripts. Each test builds its objects in code on top of Scene's reset, steps frames or
 * seconds through Player, then asserts positions, textures, log lines or the loaded level. Two,
 * Move and Zs build pairs of pieces, shift camera objects along z and read z back rounded. Every
 * test ends with AssertNoErrors, so a script exception logged during the frames fails it even when
 * the checked values match.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneryTests : Scene {
	/// <summary>
	/// Piece a sits at the origin stretched along z by size, and piece b sits 40 behind it at z
	/// -40; the expected leap positions in the first test differ between kinds with different
	/// scales.
	/// </summary>
	static T[] Two<T> (float size) where T : Component {
		T a = MakeButton<T> ("a"), b = MakeButton<T> ("b", new Vector3 (0, 0, -40));
		a.transform.localScale = new Vector3 (1, 1, size);
		return new[] { a, b };
	}

	static void Move (float z, params GameObject[] gos) {
		foreach (GameObject go in gos) go.transform.position = new Vector3 (0, 0, z);
	}

	/// <summary>
	/// Rounding to two places lets values such as 19.9 and 39.8 compare exactly despite float
	/// drift.
	/// </summary>
	static float[] Zs (params Component[] cs) {
		return cs.Select (c => (float)System.Math.Round (c.transform.position.z, 2)).ToArray ();
	}

	[Fact]
	public void PieceLeftBehindLeapsAheadOfTheCurrentEveryFifthFrame () {
		// The CameraPerspective object is moved together with the camera, so both camera
		// references the scrollers might read agree.
		GameObject cam = MakeCamera ().gameObject, persp = new GameObject ("P") { tag = "CameraPerspective" };
		tree[] t = Two<tree> (1); cloud[] c = Two<cloud> (10); flower[] f = Two<flower> (4); grass[] g = Two<grass> (10); mountain[] m = Two<mountain> (20);
		GameObject o = new GameObject ("BackGround");
		Dusk_Tree dt = o.AddComponent<Dusk_Tree> (); dt.trees = t; dt.currenttree = t[0];
		Dusk_Cloud dc = o.AddComponent<Dusk_Cloud> (); dc.clouds = c; dc.currentCloud = c[0];
		Dusk_Flower df = o.AddComponent<Dusk_Flower> (); df.flowers = f; df.currentFlower = f[0]; df.sizeFlower = f[0].gameObject;
		Dusk_Grass dg = o.AddComponent<Dusk_Grass> (); dg.grasses = g; dg.currentGrass = g[0]; dg.sizeGrass = g[0].gameObject;
		Dusk_Mountain dm = o.AddComponent<Dusk_Mountain> (); dm.mountains = m; dm.currentMountain = m[0]; dm.sizeMountain = m[0].gameObject;
		// Moving both camera objects to z 1 puts them past piece b at -40 while piece a, at 0,
		// stays current.
		Move (1, cam, persp);
		Player.RunFrames (4);
		Assert.All (Zs (t[1], c[1], f[1], g[1], m[1]), z => Assert.Equal (-40f, z));
		Player.RunFrames (1);
		Assert.Equal (new[] { 40f, 10f, 16f, 19.9f, 40f }, Zs (t[1], c[1], f[1], g[1], m[1]));
		// At z 41 the a pieces are behind the camera, so after five more frames they are expected
		// ahead of the b pieces moved earlier.
		Move (41, cam, persp);
		Player.RunFrames (5);
		Assert.Equal (new[] { 80f, 11f, 32f, 39.8f, 80f }, Zs (t[0], c[0], f[0], g[0], m[0]));
		AssertNoErrors ();
	}

	[Fact]
	public void TreeTakesEachLandsTexturesAndLinesUpAtTheCameraInTeaching () {
		Player.LoadLevelNow ("teaching");
		Camera cam = MakeCamera ();
		GameObject o = new GameObject ("BackGround");
		Dusk_Tree dt = o.AddComponent<Dusk_Tree> ();
		dt.trees = new[] { MakeButton<tree> ("t0", new Vector3 (2, 0, 5), o), MakeButton<tree> ("t1", new Vector3 (2, 0, 35), o) };
		dt.currenttree = dt.trees[0];
		GameObject[] parts = Enumerable.Range (0, 4).Select (i => MakeObject ("p" + i)).ToArray ();
		dt.child_bg1 = parts[0]; dt.child_bg2 = parts[1]; dt.child_other1 = new[] { parts[2] }; dt.child_other2 = new[] { parts[3] };
		string[] lands = { "dusk", "night", "under", "rain" };
		for (int i = 0; i < 4; i++) {
			// Reflection fills bg_dusk, other_dusk and the other lands with the strings b0..b3 and
			// o0..o3; the assertion below expects these strings as the names of the applied
			// textures.
			typeof (Dusk_Tree).GetField ("bg_" + lands[i]).SetValue (dt, "b" + i);
			typeof (Dusk_Tree).GetField ("other_" + lands[i]).SetValue (dt, "o" + i);
		}
		Player.RunFrames (1);
		for (int i = 0; i < 5; i++) {
			o.SendMessage ("ChangeLevelBg", i);
			// Math.Min caps the expected index at 3, so level 4 is expected to reuse level 3's
			// textures: i 4 gives b3, b3, o3, o3.
			Assert.Equal (new[] { "b", "b", "o", "o" }.Select (s => s + System.Math.Min (i, 3)), parts.Select (p => p.renderer.material.mainTexture.name));
		}
		Move (50, cam.gameObject);
		o.SendMessage ("withCam");
		// Both trees are expected at the camera's z 50, although they started at 5 and 35.
		Assert.Equal (new[] { 50f, 50f }, Zs (dt.trees));
		AssertNoErrors ();
	}

	/// <summary>
	/// The foe object is named after its type and cycles through the given frames.
	/// </summary>
	static T Foe<T> (Texture[] frames) where T : SpriteAnim {
		T foe = MakeButton<T> (typeof (T).Name);
		foe.animFrames = frames;
		return foe;
	}

	[Fact]
	public void FoesAnimateByTimeMoveAndGoOnceTheCameraIsDestroyDisPast () {
		GameObject persp = new GameObject ("P") { tag = "CameraPerspective" };
		Texture[] frames = Enumerable.Range (0, 4).Select (i => new Texture2D (1, 1)).ToArray ();
		SpriteAnim[] foes = { Foe<DuskBird> (frames), Foe<GroundSpider> (frames), Foe<RainDragonfly> (frames) };
		Player.RunFrames (7);
		Assert.Same (frames[2], foes[1].renderer.material.mainTexture);
		Player.RunFrames (6);
		Assert.Same (frames[0], foes[1].renderer.material.mainTexture);
		Transform bird = foes[0].transform, fly = foes[2].transform;
		// Thirteen frames at 0.15 per frame give a bird z of 1.95, negated when its z rotation is
		// above 90, so the bird moves along z in the direction it faces.
		Assert.Equal (13 * (bird.eulerAngles.z > 90 ? -0.15f : 0.15f), bird.position.z, 3);
		// The dragonfly's z sign follows its y rotation: positive when the rotation is above 90,
		// otherwise negative. Its height must also have changed.
		Assert.True (fly.position.z * (fly.eulerAngles.y > 90 ? 1 : -1) > 0 && fly.position.y != 0);
		Move (25, persp);
		Player.RunFrames (1);
		Assert.All (foes, foe => Assert.True (foe != null));
		Move (45, persp);
		Player.RunFrames (1);
		// Unity's overloaded == reports a destroyed object as null, which is how destruction is
		// detected here.
		Assert.All (foes, foe => Assert.True (foe == null));
		AssertNoErrors ();
	}

	[Fact]
	public void NightWizardClosesOnTheCarFollowsAndFliesOffFiveSecondsLater () {
		GameObject car = new GameObject ("Car") { tag = "Player" };
		car.AddComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 10);
		NightWizard w = Foe<NightWizard> (new Texture[] { new Texture2D (1, 1) });
		w.transform.position = new Vector3 (0, 5, -15);
		System.Func<float> dis = () => Vector3.Distance (car.transform.position, w.transform.position);
		Assert.True (Player.RunUntil (() => dis () < 5));
		Player.RunSeconds (4.9f);
		Assert.InRange (dis (), 2.5f, 5.2f);
		Player.RunSeconds (0.2f);
		Vector3 p = w.transform.position;
		Player.RunFrames (2);
		Assert.Equal (p.y + 0.3f, w.transform.position.y, 3);
		Assert.Equal (p.z + 1f, w.transform.position.z, 3);
		AssertNoErrors ();
	}

	/// <summary>
	/// The sprite starts hidden at x 100 with its renderer and collider off. Its prePS is the
	/// resting place the director is expected to put it at, as the page loop checks.
	/// </summary>
	static GameObject Sprite (string name, Vector3 prePS) {
		GameObject go = MakeObject (name, new Vector3 (100, 0, 0));
		go.renderer.enabled = go.collider.enabled = false;
		SpriteAnima s = go.AddComponent<SpriteAnima> ();
		s.prePS = s.position = prePS;
		s.time = 0.5f;
		return go;
	}

	[Fact]
	public void CutscenePagesToPageEightWhereReplayReloadsCartoon () {
		Player.SetScreen (1136, 640);
		Audio audio = MakeAudio ();
		MakeCamera ();
		CartoonDirector d = new GameObject ("Director").AddComponent<CartoonDirector> ();
		int[] sizes = { 6, 4, 2, 3, 4, 5, 1, 5 };
		GameObject[][] pages = sizes.Select ((n, p) => Enumerable.Range (0, n).Select (i => Sprite ("s" + p + i, new Vector3 (i, p - 4, 0))).ToArray ()).ToArray ();
		// The page arrays go into fields CartoonSprites01 to CartoonSprites08 by reflection.
		for (int p = 0; p < 8; p++) typeof (CartoonDirector).GetField ("CartoonSprites0" + (p + 1)).SetValue (d, pages[p]);
		CartoonBtn btn = Sprite ("Btn", new Vector3 (50, 0, 0)).AddComponent<CartoonBtn> ();
		btn.matchPS = new Vector3 (3, 0, -1);
		btn.director = d;
		d.Cartoon_Btn = btn.gameObject;
		GameObject back = MakeObject ("Back", new Vector3 (100, 0, 0));
		back.renderer.enabled = back.collider.enabled = false;
		d.BtnBack = back.AddComponent<CartoonBtn_Back> ().gameObject;
		for (int p = 0; p < 8; p++) {
			Renderer shown = pages[p][0].renderer;
			Assert.False (shown.enabled);
			Assert.True (Player.RunUntil (() => shown.enabled));
			Assert.Equal (new Vector3 (0, p - 4, 0), shown.transform.localPosition);
			GameObject next = p < 7 ? btn.gameObject : back;
			Assert.True (Player.RunUntil (() => next.collider.enabled));
			Assert.Equal (p < 7 ? btn.matchPS : Vector3.zero, next.transform.localPosition);
			Press (next);
		}
		Assert.Equal ("cartoon", Application.loadedLevelName);
		Assert.Contains (75, Sounds (audio));
		AssertNoErrors ();
	}

	[Fact]
	public void MainButtonsLoadMenu () {
		// The cartoon level is loaded again on each round, because the previous press moved the
		// game to menu.
		foreach (System.Type t in new[] { typeof (CartoonBtn_Main), typeof (CartoonBtn_MainOther) }) {
			Player.LoadLevelNow ("cartoon");
			MakeAudio ();
			// A size-100 orthographic view keeps the button at x -50 inside the screen, so Press
			// can reach it.
			MakeCamera ().orthographicSize = 100;
			GameObject b = MakeObject ("Main", new Vector3 (-50, 0, 0));
			b.AddComponent (t);
			Press (b);
			Assert.Equal ("menu", Application.loadedLevelName);
		}
		AssertNoErrors ();
	}

	/// <summary>
	/// Holds the pointer on each point for one frame, then releases it, giving one stroke per call.
	/// </summary>
	static void Stroke (params Vector3[] points) {
		foreach (Vector3 p in points) {
			Player.PointerDown (p);
			Player.RunFrames (1);
		}
		Player.PointerUp ();
		Player.RunFrames (1);
	}

	[Fact]
	public void TestGLDrawsStrokesAfterRenderAndDropsOnePointStrokes () {
		MakeCamera ().gameObject.AddComponent<TestGL> ().material = MakeObject ("m").renderer.material;
		Stroke (new Vector3 (96, 64, 0), new Vector3 (192, 128, 0));
		Stroke (new Vector3 (480, 320, 0));
		Stroke (new Vector3 (0, 640, 0), new Vector3 (960, 0, 0));
		Stroke (new Vector3 (480, 320, 0));
		Assert.Equal (new[] { new Vector3 (0.1f, 0.1f, 0), new Vector3 (0.2f, 0.2f, 0), new Vector3 (0, 1, 0), new Vector3 (1, 0, 0) }, GL.LastLines);
		AssertNoErrors ();
	}

	[Fact]
	public void TestYieldPrintsAtStartAndTwoSecondsLater () {
		new GameObject ("Y").AddComponent<TestYield> ();
		Player.RunFrames (1);
		// Each log line ends with a space and a trailing value, which is cut off at the last space
		// before comparing.
		Assert.Equal (new[] { "Starting", "Before WaitAndPrint Finishes" }, Player.Log.Select (l => l.Substring (0, l.LastIndexOf (' '))));
		Assert.True (Player.RunUntil (() => Player.Log.Count == 3));
		Assert.StartsWith ("WaitAndPrint ", Player.Log[2]);
		// The third line must appear about two seconds in; the small window above 2 allows for the
		// frame step.
		Assert.InRange (Time.time, 2.02f, 2.05f);
		AssertNoErrors ();
	}

	[Fact]
	public void WebcamPlaysTheFirstCameraOnItsMaterial () {
		GameObject go = MakeObject ("Webcam");
		go.AddComponent<WebcamTextureTest> ();
		Player.RunFrames (1);
		WebCamTexture tex = Assert.IsType<WebCamTexture> (go.renderer.material.mainTexture);
		Assert.Equal (WebCamTexture.devices[0].name, tex.deviceName);
		Assert.True (tex.isPlaying);
		AssertNoErrors ();
	}
}
