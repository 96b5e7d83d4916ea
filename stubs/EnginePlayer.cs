// Stand-in for the Unity 4 engine's player loop: a plain replacement that lets the scripts run,
// not the engine. Player is the host side (reset, build, run frames, pointer); Engine keeps the
// scene and runs each frame: Start, Update, invokes, coroutines, motion, triggers, OnPostRender,
// end-of-frame coroutines, destroys, level loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Player {
		public const float Step = 1f / 30f;
		public static List<string> Log = new List<string> ();
		public static List<string> Screenshots = new List<string> ();
		public static event Action<string> LevelLoaded;
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		internal static bool pointerHeld;
		internal static Vector3 pointerPixel;

		public static void Reset () {
			foreach (GameObject go in Engine.objects) {
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			Engine.objects.Clear ();
			Engine.invokes.Clear ();
			Engine.coroutines.Clear ();
			Engine.destroys.Clear ();
			Engine.loads.Clear ();
			Engine.overlaps.Clear ();
			PlayerPrefs.values.Clear ();
			Log.Clear ();
			Screenshots.Clear ();
			builders.Clear ();
			LevelLoaded = null;
			Time.deltaTime = Time.time = Time.realtimeSinceStartup = 0f;
			Time.frameCount = 0;
			Time.timeScale = 1f;
			Input.held = Input.down = Input.up = pointerHeld = false;
			Input.mousePosition = pointerPixel = Vector3.zero;
			Input.deviceOrientation = DeviceOrientation.Unknown;
			SetScreen (960, 640);
			Screen.orientation = ScreenOrientation.LandscapeLeft;
			Application.loadedLevelName = "";
			Application.backgroundLoadingPriority = ThreadPriority.Normal;
			Random.seed = 0;
			GL.LastLines.Clear ();
			AndroidJavaObject.ResetLog ();
			iTween.ResetAll ();
		}

		public static void SetLevelBuilder (string level, Action build) { builders [level] = build; }
		public static void LoadLevelNow (string level) { Engine.Load (level); }
		internal static void FinishLoad (string level) {
			Application.loadedLevelName = level;
			if (builders.TryGetValue (level, out Action build)) build ();
			LevelLoaded?.Invoke (level);
		}

		public static void RunFrames (int n) {
			for (int i = 0; i < n; i++) Engine.RunFrame ();
		}
		public static void RunSeconds (float seconds) { RunFrames (Mathf.CeilToInt (seconds / Step - 1e-3f)); }
		public static bool RunUntil (Func<bool> done, int maxFrames = 3000) {
			for (int i = 0; i < maxFrames; i++) {
				if (done ()) return true;
				Engine.RunFrame ();
			}
			return done ();
		}

		public static void PointerDown (Vector3 pixel) { pointerHeld = true; pointerPixel = pixel; }
		public static void PointerMove (Vector3 pixel) { pointerPixel = pixel; }
		public static void PointerUp () { pointerHeld = false; }
		public static void Tap (Vector3 pixel) {
			PointerDown (pixel);
			RunFrames (1);
			PointerUp ();
			RunFrames (1);
		}

		public static Vector3 PixelOf (GameObject go) {
			Collider col = go.collider;
			if (col == null) throw new InvalidOperationException (go.name + " has no collider to press");
			List<Camera> cameras = new List<Camera> ();
			Camera main = Camera.main;
			if (main != null) cameras.Add (main);
			foreach (Camera c in Camera.allCameras)
				if (c != main) cameras.Add (c);
			foreach (Camera c in cameras) {
				Vector3 p = c.WorldToScreenPoint (go.transform.position);
				p.z = 0;
				if (col.Raycast (c.ScreenPointToRay (p), out RaycastHit hit, Mathf.Infinity)) return p;
			}
			throw new InvalidOperationException ("no enabled camera shows " + go.name + "'s collider");
		}

		public static GameObject MakePrefab (string name) {
			GameObject go = new GameObject (name);
			go.prefab = true;
			return go;
		}
		public static void SetScreen (int width, int height) { Screen.width = width; Screen.height = height; }
		public static DeviceOrientation DeviceOrientation {
			set { Input.deviceOrientation = value; }
		}
		public static AudioClip MakeClip (string name) { return new AudioClip (name); }
	}

	internal static class Engine {
		internal sealed class InvokeEntry {
			internal MonoBehaviour target;
			internal string method;
			internal float due, rate;
		}
		internal sealed class LoadRequest {
			internal string level;
			internal int frame;
			internal AsyncOperation operation;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>> ();
		internal static readonly List<LoadRequest> loads = new List<LoadRequest> ();
		internal static HashSet<(Collider, Collider)> overlaps = new HashSet<(Collider, Collider)> ();
		internal static bool inFrame;
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]> ();
		const float Slack = 1e-5f;

		internal static bool IsPrefabPart (GameObject go) { return go.transform.root.gameObject.prefab; }

		internal static List<GameObject> ActiveObjects () {
			List<GameObject> found = new List<GameObject> ();
			foreach (GameObject go in objects)
				if (!go.destroyed && go.activeInHierarchy && !IsPrefabPart (go)) found.Add (go);
			return found;
		}
		internal static List<Collider> ActiveColliders () {
			List<Collider> found = new List<Collider> ();
			foreach (GameObject go in ActiveObjects ())
				foreach (Component c in go.components)
					if (c is Collider col && col.enabled) found.Add (col);
			return found;
		}
		static bool Runnable (MonoBehaviour mb) {
			return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
		}

		internal static Type FindType (string name) {
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies ()) {
				Type[] types;
				try { types = a.GetTypes (); } catch (ReflectionTypeLoadException e) { types = e.Types; }
				foreach (Type t in types)
					if (t != null && t.Name == name && typeof (Component).IsAssignableFrom (t)) return t;
			}
			throw new ArgumentException ("no component class named " + name);
		}

		internal static Bounds BoxOf (Transform t, Vector3 center, Vector3 size) {
			Vector3 h = Vector3.Scale (size, t.lossyScale) * 0.5f;
			Quaternion q = t.rotation;
			Vector3 ax = q * Vector3.right, ay = q * Vector3.up, az = q * Vector3.forward;
			float hx = Math.Abs (h.x), hy = Math.Abs (h.y), hz = Math.Abs (h.z);
			Vector3 e = new Vector3 (
				Math.Abs (ax.x) * hx + Math.Abs (ay.x) * hy + Math.Abs (az.x) * hz,
				Math.Abs (ax.y) * hx + Math.Abs (ay.y) * hy + Math.Abs (az.y) * hz,
				Math.Abs (ax.z) * hx + Math.Abs (ay.z) * hy + Math.Abs (az.z) * hz);
			return new Bounds (t.TransformPoint (center), e * 2f);
		}

		// Script methods: the named method on the runtime type or its bases, private too, with at
		// most one parameter; the most derived first.
		static MethodInfo[] Methods (Type type, string name) {
			if (methods.TryGetValue ((type, name), out MethodInfo[] found)) return found;
			List<MethodInfo> list = new List<MethodInfo> ();
			for (Type t = type; t != null && t != typeof (MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters ().Length <= 1 && !m.IsGenericMethodDefinition) list.Add (m);
			return methods [(type, name)] = list.ToArray ();
		}
		static MethodInfo Pick (Type type, string name, bool withArgument) {
			MethodInfo[] found = Methods (type, name);
			foreach (MethodInfo m in found)
				if (m.GetParameters ().Length == (withArgument ? 1 : 0)) return m;
			return found.Length > 0 ? found [0] : null;
		}
		static object Run (MonoBehaviour mb, MethodInfo m, object value) {
			object[] args = null;
			ParameterInfo[] ps = m.GetParameters ();
			if (ps.Length == 1) args = new[] { Convert (value, ps [0].ParameterType) };
			object result;
			try {
				result = m.Invoke (mb, args);
			} catch (TargetInvocationException e) {
				Report (e.InnerException ?? e, mb, m.Name);
				return null;
			} catch (ArgumentException e) {
				Report (e, mb, m.Name);
				return null;
			}
			if (result is IEnumerator routine) return StartCoroutine (mb, routine);
			return result;
		}
		static object Convert (object value, Type type) {
			if (value == null) return type.IsValueType ? Activator.CreateInstance (type) : null;
			if (type.IsInstanceOfType (value)) return value;
			try {
				return type.IsEnum ? Enum.ToObject (type, value) : System.Convert.ChangeType (value, type);
			} catch (Exception) {
				return value;
			}
		}
		// Like the engine, an exception in a script is logged and the frame goes on.
		static void Report (Exception e, MonoBehaviour mb, string method) {
			Player.Log.Add ("Exception: " + e.GetType ().Name + ": " + e.Message + " (in " + mb.GetType ().Name + "." + method + ")\n" + e.StackTrace);
		}
		static void Lifecycle (MonoBehaviour mb, string name) {
			foreach (MethodInfo m in Methods (mb.GetType (), name))
				if (m.GetParameters ().Length == 0) { Run (mb, m, null); return; }
		}
		internal static object Call (MonoBehaviour mb, string name, object value, bool withArgument) {
			MethodInfo m = Pick (mb.GetType (), name, withArgument && value != null);
			if (m == null) {
				Debug.LogError ("Trying to call method " + mb.GetType ().Name + "." + name + " that does not exist");
				return null;
			}
			return Run (mb, m, value);
		}
		internal static void Send (GameObject go, string name, object value, bool requireReceiver) {
			if (Object.IsNull (go) || !go.activeInHierarchy) return;
			bool received = false;
			foreach (Component c in go.components.ToArray ()) {
				if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
				MethodInfo m = Pick (mb.GetType (), name, value != null);
				if (m == null) continue;
				received = true;
				Run (mb, m, value);
			}
			if (!received && requireReceiver) Debug.LogError ("SendMessage " + name + " has no receiver!");
		}

		internal static void Awake (MonoBehaviour mb) {
			if (mb.engineAwoken || mb.destroyed || !mb.gameObject.activeInHierarchy || IsPrefabPart (mb.gameObject)) return;
			mb.engineAwoken = true;
			Lifecycle (mb, "Awake");
		}
		internal static void AwakeTree (GameObject go) {
			foreach (Component c in go.components.ToArray ())
				if (c is MonoBehaviour mb) Awake (mb);
			foreach (Transform child in go.transform.children.ToArray ()) AwakeTree (child.gameObject);
		}

		internal static void AddInvoke (MonoBehaviour mb, string method, float time, float rate) {
			invokes.Add (new InvokeEntry { target = mb, method = method, due = Time.time + time, rate = rate });
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine) {
			if (routine == null) return null;
			if (!owner.gameObject.activeInHierarchy) {
				Debug.LogError ("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { owner = owner };
			c.stack.Push (routine);
			coroutines.Add (c);
			Step (c);
			return c;
		}
		static void Step (Coroutine c) {
			c.operation = null;
			c.other = null;
			c.endOfFrame = false;
			c.readyTime = 0f;
			while (!c.done) {
				IEnumerator top = c.stack.Peek ();
				bool more;
				try {
					more = top.MoveNext ();
				} catch (Exception e) {
					Report (e, c.owner, "coroutine");
					c.done = true;
					return;
				}
				if (!more) {
					c.stack.Pop ();
					if (c.stack.Count == 0) c.done = true;
					continue;
				}
				object y = top.Current;
				c.readyFrame = Time.frameCount + 1;
				if (y is IEnumerator nested) {
					c.stack.Push (nested);
					continue;
				}
				if (y is WaitForSeconds w) c.readyTime = Time.time + w.seconds;
				else if (y is AsyncOperation op) c.operation = op;
				else if (y is Coroutine other) c.other = other;
				else if (y is WaitForEndOfFrame) {
					c.endOfFrame = true;
					c.readyFrame = inFrame ? Time.frameCount : Time.frameCount + 1;
				}
				return;
			}
		}
		static bool Ready (Coroutine c) {
			return Time.frameCount >= c.readyFrame && Time.time + Slack >= c.readyTime
				&& (c.operation == null || c.operation.isDone) && (c.other == null || c.other.done);
		}
		static void RunCoroutines (bool endOfFrame) {
			foreach (Coroutine c in coroutines.ToArray ()) {
				if (c.done || c.endOfFrame != endOfFrame) continue;
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) c.done = true;
				else if (Ready (c)) Step (c);
			}
			coroutines.RemoveAll (c => c.done);
		}

		internal static void Destroy (Object obj, float t) {
			if (!Object.IsNull (obj)) destroys.Add (new KeyValuePair<Object, float> (obj, Time.time + t));
		}
		/// <summary>
		/// No OnDisable or OnDestroy message reaches the destroyed scripts, unlike Unity, which
		/// sends OnDestroy.
		/// </summary>
		internal static void DestroyNow (Object o) {
			if (Object.IsNull (o)) return;
			if (o is GameObject go) {
				foreach (Transform child in go.transform.children.ToArray ()) DestroyNow (child.gameObject);
				go.transform.SetParent (null, false);
				foreach (Component c in go.components) c.destroyed = true;
				go.destroyed = true;
				objects.Remove (go);
			} else if (o is Transform) {
				Debug.LogError ("Destroying the transform component is not allowed");
			} else if (o is Component c) {
				c.destroyed = true;
				c.gameObject.components.Remove (c);
			} else {
				o.destroyed = true;
			}
		}

		internal static AsyncOperation RequestLoad (string level, int delay) {
			AsyncOperation op = new AsyncOperation ();
			loads.Add (new LoadRequest { level = level, frame = Time.frameCount + (inFrame ? 0 : 1) + delay, operation = op });
			return op;
		}
		internal static void Load (string level) {
			foreach (GameObject go in objects.ToArray ()) {
				if (go.destroyed || go.transform.parent != null || go.prefab || go.keep) continue;
				KeepMarked (go.transform);
				DestroyNow (go);
			}
			Player.FinishLoad (level);
		}
		static void KeepMarked (Transform t) {
			foreach (Transform child in t.children.ToArray ()) {
				if (child.gameObject.keep) child.parent = null;
				else KeepMarked (child);
			}
		}

		internal static Object Clone (Object original, bool place, Vector3 position, Quaternion rotation) {
			if (Object.IsNull (original)) throw new ArgumentException ("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			if (src == null) return original is Material m ? new Material (m) : original.ShallowCopy ();
			Dictionary<object, object> map = new Dictionary<object, object> (ReferenceEqualityComparer.Instance);
			List<Component> sources = new List<Component> ();
			GameObject copy = CopyTree (src, null, map, sources);
			copy.name = src.name + "(Clone)";
			copy.transform.localPosition = place ? position : src.transform.position;
			copy.transform.localRotation = place ? rotation : src.transform.rotation;
			foreach (Component s in sources) CopyFields (s, (Component)map [s], map);
			AwakeTree (copy);
			return original is GameObject ? copy : (Object)map [original];
		}
		static GameObject CopyTree (GameObject src, Transform parent, Dictionary<object, object> map, List<Component> sources) {
			GameObject dst = new GameObject (src.name);
			dst.tag = src.tag;
			dst.layer = src.layer;
			dst.activeFlag = src.activeFlag;
			map [src] = dst;
			map [src.transform] = dst.transform;
			if (parent != null) dst.transform.SetParent (parent, false);
			dst.transform.localPosition = src.transform.localPosition;
			dst.transform.localRotation = src.transform.localRotation;
			dst.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components) {
				if (c is Transform) continue;
				map [c] = dst.Attach ((Component)Activator.CreateInstance (c.GetType (), true));
				sources.Add (c);
			}
			foreach (Transform child in src.transform.children) CopyTree (child.gameObject, dst.transform, map, sources);
			return dst;
		}
		/// <summary>
		/// Every instance field is set, private and unserialized ones too. Unity's Instantiate
		/// copies only serialized fields and leaves the rest at their defaults.
		/// </summary>
		static void CopyFields (Component src, Component dst, Dictionary<object, object> map) {
			for (Type t = src.GetType (); t != typeof (Component); t = t.BaseType) {
				if (t == typeof (MonoBehaviour)) continue;
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue (dst, Remap (f.GetValue (src), map));
			}
			if (dst is Renderer r) r.instanced = false;
		}
		// References to the original's own parts point to the copy's; arrays and lists are new.
		static object Remap (object v, Dictionary<object, object> map) {
			if (v == null) return null;
			if (v is Object o) return map.TryGetValue (o, out object m) ? m : o;
			if (v is Array a && a.Rank == 1) {
				Array n = (Array)a.Clone ();
				if (!a.GetType ().GetElementType ().IsValueType)
					for (int i = 0; i < n.Length; i++) n.SetValue (Remap (a.GetValue (i), map), i);
				return n;
			}
			Type type = v.GetType ();
			if (type.IsGenericType && type.GetGenericTypeDefinition () == typeof (List<>)) {
				IList n = (IList)Activator.CreateInstance (type);
				foreach (object x in (IList)v) n.Add (Remap (x, map));
				return n;
			}
			return v;
		}

		internal static void RunFrame () {
			inFrame = true;
			int frame = ++Time.frameCount;
			// Each frame lasts Player.Step times timeScale, a fixed thirtieth of a second at scale
			// 1, unlike Unity, whose deltaTime is the measured length of the last frame.
			Time.deltaTime = Player.Step * Time.timeScale;
			Time.time += Time.deltaTime;
			// realtimeSinceStartup grows by the same fixed step and ignores timeScale; in Unity it
			// follows the wall clock.
			Time.realtimeSinceStartup += Player.Step;
			Input.down = Player.pointerHeld && !Input.held;
			Input.up = !Player.pointerHeld && Input.held;
			Input.held = Player.pointerHeld;
			Input.mousePosition = Player.pointerPixel;
			GL.LastLines.Clear ();

			// Behaviours made during this frame start in the next one.
			foreach (GameObject go in ActiveObjects ())
				foreach (Component c in go.components.ToArray ())
					if (c is MonoBehaviour mb && !mb.engineStarted && mb.engineBornFrame < frame && Runnable (mb)) {
						Awake (mb);
						mb.engineStarted = true;
						Lifecycle (mb, "Start");
					}
			// The loop calls Update only, with no FixedUpdate or LateUpdate, both of which Unity
			// also calls each frame.
			foreach (GameObject go in ActiveObjects ())
				foreach (Component c in go.components.ToArray ())
					if (c is MonoBehaviour mb && mb.engineStarted && Runnable (mb)) Lifecycle (mb, "Update");

			foreach (InvokeEntry i in invokes.ToArray ()) {
				if (!invokes.Contains (i)) continue;
				if (i.target.destroyed) { invokes.Remove (i); continue; }
				if (Time.time + Slack < i.due || !Runnable (i.target)) continue;
				if (i.rate > 0f) i.due += i.rate;
				else invokes.Remove (i);
				Call (i.target, i.method, null, false);
			}
			RunCoroutines (false);

			// Non-kinematic bodies only move by their velocity once per frame, with no gravity,
			// forces or collision response, unlike Unity's physics step.
			foreach (GameObject go in ActiveObjects ())
				foreach (Component c in go.components.ToArray ())
					if (c is Rigidbody rb && !rb.isKinematic) go.transform.position += rb.velocity * Time.deltaTime;

			// Triggers are tested on the colliders' bounds boxes and need no Rigidbody on either
			// side, and only OnTriggerEnter is sent. Unity tests the real shapes, needs a
			// Rigidbody on one of the pair, and also sends OnTriggerStay and OnTriggerExit.
			List<Collider> cols = ActiveColliders ();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			List<(Collider, Collider)> entered = new List<(Collider, Collider)> ();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++) {
					Collider a = cols [i], b = cols [j];
					if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !a.bounds.Intersects (b.bounds)) continue;
					now.Add ((a, b));
					if (!overlaps.Contains ((a, b))) entered.Add ((a, b));
				}
			overlaps = now;
			foreach ((Collider a, Collider b) in entered) {
				Send (a.gameObject, "OnTriggerEnter", b, false);
				Send (b.gameObject, "OnTriggerEnter", a, false);
			}

			foreach (Camera cam in Camera.allCameras)
				foreach (Component c in cam.gameObject.components.ToArray ())
					if (c is MonoBehaviour mb && mb.engineStarted && Runnable (mb)) Lifecycle (mb, "OnPostRender");
			RunCoroutines (true);

			foreach (KeyValuePair<Object, float> d in destroys.ToArray ())
				if (Time.time + Slack >= d.Value) {
					destroys.Remove (d);
					DestroyNow (d.Key);
				}
			foreach (LoadRequest l in loads.ToArray ())
				if (l.frame <= frame) {
					loads.Remove (l);
					Load (l.level);
					l.operation.isDone = true;
				}
			inFrame = false;
		}
	}
}
