// Stand-in for the Unity 4 engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): a plain replacement that lets the scripts run, not the engine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
	/// <summary>
	/// Only Self is declared; Unity's Space also has World.
	/// </summary>
	public enum Space { Self = 1 }

	public class Object {
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }
		/// <summary>
		/// Built from the runtime's identity hash code, which is not guaranteed unique among live
		/// objects, unlike Unity's instance IDs.
		/// </summary>
		public int GetInstanceID () { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode (this); }
		public override string ToString () { return name + " (" + GetType ().FullName + ")"; }
		public override bool Equals (object other) { return ReferenceEquals (this, other); }
		public override int GetHashCode () { return GetInstanceID (); }

		internal static bool IsNull (Object o) { return (object)o == null || o.destroyed; }
		public static bool operator == (Object a, Object b) {
			bool an = IsNull (a), bn = IsNull (b);
			if (an || bn) return an && bn;
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return !IsNull (o); }

		public static void Destroy (Object obj, float t = 0f) { Engine.Destroy (obj, t); }
		public static void DestroyImmediate (Object obj) { Engine.DestroyNow (obj); }
		public static void DontDestroyOnLoad (Object target) {
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.keep = true;
		}
		public static Object Instantiate (Object original) { return Engine.Clone (original, false, Vector3.zero, Quaternion.identity); }
		internal Object ShallowCopy () { return (Object)MemberwiseClone (); }
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool prefab, keep, activeFlag = true;
		string tagName = "Untagged";

		public GameObject (string name) {
			this.name = name;
			Engine.objects.Add (this);
			Attach (new Transform ());
		}

		public Transform transform { get { return (Transform)components [0]; } }
		public GameObject gameObject { get { return this; } }
		/// <summary>As in the engine, a tag must be one the project defines, and no defined tag is empty.</summary>
		public string tag {
			get { return tagName; }
			set {
				if (string.IsNullOrEmpty (value)) throw new ArgumentException ("Tag: " + value + " is not defined.");
				tagName = value;
			}
		}
		public int layer { get; set; }
		public bool activeSelf { get { return activeFlag; } }
		public bool activeInHierarchy {
			get {
				for (Transform t = transform; t != null; t = t.parent)
					if (!t.gameObject.activeFlag) return false;
				return true;
			}
		}
		public void SetActive (bool value) {
			activeFlag = value;
			if (value) Engine.AwakeTree (this);
		}

		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		internal Component Attach (Component c) {
			c.owner = this;
			components.Add (c);
			if (c is MonoBehaviour mb) mb.engineBornFrame = Time.frameCount;
			return c;
		}
		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }
		public Component AddComponent (Type type) {
			if (type == typeof (Transform)) return transform;
			Component c = Attach ((Component)Activator.CreateInstance (type, true));
			if (c is MonoBehaviour mb) Engine.Awake (mb);
			return c;
		}
		public Component AddComponent (string className) { return AddComponent (Engine.FindType (className)); }

		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof (T)); }
		public Component GetComponent (Type type) {
			foreach (Component c in components)
				if (type.IsInstanceOfType (c)) return c;
			return null;
		}
		public Component GetComponent (string type) {
			foreach (Component c in components)
				if (c.GetType ().Name == type) return c;
			return null;
		}
		public T GetComponentInChildren<T> () where T : Component { return (T)GetComponentInChildren (typeof (T)); }
		public Component GetComponentInChildren (Type type) {
			Component c = GetComponent (type);
			if (c != null) return c;
			foreach (Transform child in transform.children) {
				if (!child.gameObject.activeFlag) continue;
				c = child.gameObject.GetComponentInChildren (type);
				if (c != null) return c;
			}
			return null;
		}

		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			Engine.Send (this, methodName, value, options == SendMessageOptions.RequireReceiver);
		}

		public static GameObject Find (string name) {
			if (name.Contains ("/")) {
				string[] parts = name.Trim ('/').Split (new[] { '/' }, 2);
				foreach (GameObject go in Engine.ActiveObjects ())
					if (go.transform.parent == null && go.name == parts [0]) {
						Transform t = parts.Length > 1 ? go.transform.Find (parts [1]) : go.transform;
						if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
					}
				return null;
			}
			foreach (GameObject go in Engine.ActiveObjects ())
				if (go.name == name) return go;
			return null;
		}
		/// <summary>
		/// A tag that no active object carries gives null and never throws, unlike Unity, which
		/// throws for a tag the project does not define.
		/// </summary>
		public static GameObject FindWithTag (string tag) {
			foreach (GameObject go in Engine.ActiveObjects ())
				if (go.tagName == tag) return go;
			return null;
		}
		public static GameObject FindGameObjectWithTag (string tag) { return FindWithTag (tag); }
		public static GameObject[] FindGameObjectsWithTag (string tag) {
			List<GameObject> found = new List<GameObject> ();
			foreach (GameObject go in Engine.ActiveObjects ())
				if (go.tagName == tag) found.Add (go);
			return found.ToArray ();
		}
	}

	public class Component : Object {
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }

		public Renderer renderer { get { return owner.renderer; } }
		public Collider collider { get { return owner.collider; } }
		public Rigidbody rigidbody { get { return owner.rigidbody; } }
		public AudioSource audio { get { return owner.audio; } }

		public T GetComponent<T> () where T : Component { return owner.GetComponent<T> (); }
		public T GetComponentInChildren<T> () where T : Component { return owner.GetComponentInChildren<T> (); }
		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			owner.SendMessage (methodName, value, options);
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool engineAwoken, engineStarted;
		internal int engineBornFrame;

		public static void print (object message) { Debug.Log (message); }

		public void Invoke (string methodName, float time) { Engine.AddInvoke (this, methodName, time, 0f); }
		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.AddInvoke (this, methodName, time, repeatRate);
		}

		public Coroutine StartCoroutine (IEnumerator routine) { return Engine.StartCoroutine (this, routine); }
	}

	public sealed class Transform : Component {
		Vector3 lp;
		Quaternion lr = Quaternion.identity;
		Vector3 ls = Vector3.one;
		Transform up_;
		internal readonly List<Transform> children = new List<Transform> ();

		internal Transform () { }

		public Vector3 localPosition { get { return lp; } set { lp = value; } }
		public Quaternion localRotation { get { return lr; } set { lr = value; } }
		public Vector3 localScale { get { return ls; } set { ls = value; } }
		public Vector3 localEulerAngles { get { return lr.eulerAngles; } set { lr = Quaternion.Euler (value); } }
		public Vector3 position {
			get { return up_ == null ? lp : up_.TransformPoint (lp); }
			set { lp = up_ == null ? value : up_.InverseTransformPoint (value); }
		}
		public Quaternion rotation {
			get { return up_ == null ? lr : up_.rotation * lr; }
			set { lr = up_ == null ? value : Quaternion.Inverse (up_.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 lossyScale { get { return up_ == null ? ls : Vector3.Scale (up_.lossyScale, ls); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Transform parent {
			get { return up_; }
			set { SetParent (value, true); }
		}
		internal void SetParent (Transform p, bool keepWorld) {
			if (p == null) p = null; // a destroyed transform counts as none
			for (Transform t = p; t != null; t = t.up_)
				if (t == this) return;
			Vector3 wp = position, ws = lossyScale;
			Quaternion wr = rotation;
			if (up_ != null) up_.children.Remove (this);
			up_ = p;
			if (p != null) p.children.Add (this);
			if (!keepWorld) return;
			position = wp;
			rotation = wr;
			ls = p == null ? ws : Div (ws, p.lossyScale);
		}
		public Transform root { get { Transform t = this; while (t.up_ != null) t = t.up_; return t; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children [index]; }
		public Transform Find (string name) {
			Transform t = this;
			foreach (string part in name.Split ('/')) {
				Transform next = null;
				foreach (Transform c in t.children)
					if (c.name == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}

		public Vector3 TransformPoint (Vector3 p) {
			Vector3 v = lr * Vector3.Scale (ls, p) + lp;
			return up_ == null ? v : up_.TransformPoint (v);
		}
		public Vector3 InverseTransformPoint (Vector3 p) {
			Vector3 v = up_ == null ? p : up_.InverseTransformPoint (p);
			return Div (Quaternion.Inverse (lr) * (v - lp), ls);
		}
		public Vector3 TransformDirection (Vector3 d) { return rotation * d; }
		static Vector3 Div (Vector3 a, Vector3 b) {
			return new Vector3 (b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
		}

		public void Translate (Vector3 translation, Space relativeTo = Space.Self) {
			position += relativeTo == Space.Self ? TransformDirection (translation) : translation;
		}
		public void Translate (float x, float y, float z, Space relativeTo = Space.Self) {
			Translate (new Vector3 (x, y, z), relativeTo);
		}
		public void Rotate (Vector3 eulerAngles, Space relativeTo = Space.Self) {
			Quaternion q = Quaternion.Euler (eulerAngles);
			if (relativeTo == Space.Self) lr = lr * q;
			else rotation = q * rotation;
		}
		public void Rotate (float x, float y, float z, Space relativeTo = Space.Self) { Rotate (new Vector3 (x, y, z), relativeTo); }
		/// <summary>Unity 4's obsolete form: the angle is in radians, the axis local.</summary>
		public void RotateAroundLocal (Vector3 axis, float angle) { lr = lr * Quaternion.AngleAxis (angle * Mathf.Rad2Deg, axis); }
	}
}
