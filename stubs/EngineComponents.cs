// Stand-in for the Unity 4 engine's built-in components and assets (Camera, Renderer, Collider,
// Rigidbody, AudioSource, Material, Texture2D, WebCamTexture, Physics): a plain replacement that
// lets the scripts run, not the engine. Nothing is drawn or heard; state is kept to be read.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine {
	public sealed class Camera : Behaviour {
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		/// <summary>
		/// The field of view is fixed at 60 degrees and has no setter, whereas Unity's Camera lets
		/// scripts assign fieldOfView.
		/// </summary>
		public float fieldOfView { get; } = 60f;
		/// <summary>
		/// Always the whole screen's width over height, with no setter, unlike Unity, where aspect
		/// can be assigned.
		/// </summary>
		public float aspect {
			get { return (float)Screen.width / Screen.height; }
		}

		public static Camera main {
			get {
				foreach (GameObject go in Engine.ActiveObjects ()) {
					if (go.tag != "MainCamera") continue;
					Camera c = go.camera;
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}
		public static Camera mainCamera { get { return main; } }
		public static Camera[] allCameras {
			get {
				List<Camera> found = new List<Camera> ();
				foreach (GameObject go in Engine.ActiveObjects ())
					foreach (Component c in go.components)
						if (c is Camera cam && cam.enabled) found.Add (cam);
				return found.ToArray ();
			}
		}

		float TanHalf { get { return (float)Math.Tan (fieldOfView * 0.5f * Mathf.Deg2Rad); } }

		/// <summary>
		/// The perspective ray starts at the camera's position, not on the near clip plane as in
		/// Unity.
		/// </summary>
		public Ray ScreenPointToRay (Vector3 pixel) {
			Transform t = transform;
			float nx = pixel.x / Screen.width * 2f - 1f, ny = pixel.y / Screen.height * 2f - 1f;
			if (orthographic)
				return new Ray (t.position + t.right * (nx * orthographicSize * aspect) + t.up * (ny * orthographicSize), t.forward);
			Vector3 dir = t.forward + t.right * (nx * TanHalf * aspect) + t.up * (ny * TanHalf);
			return new Ray (t.position, dir);
		}
		public Vector3 WorldToScreenPoint (Vector3 p) {
			Transform t = transform;
			Vector3 v = Quaternion.Inverse (t.rotation) * (p - t.position);
			float nx, ny;
			if (orthographic) {
				nx = v.x / (orthographicSize * aspect);
				ny = v.y / orthographicSize;
			} else {
				float d = Math.Abs (v.z) < 1e-6f ? 1e-6f : v.z;
				nx = v.x / (d * TanHalf * aspect);
				ny = v.y / (d * TanHalf);
			}
			return new Vector3 ((nx + 1f) * 0.5f * Screen.width, (ny + 1f) * 0.5f * Screen.height, v.z);
		}
	}

	public class Renderer : Component {
		internal Material shared = new Material ((Shader)null);
		internal bool instanced;
		public bool enabled { get; set; } = true;
		public Material sharedMaterial { get { return shared; } }
		public Material material {
			get {
				if (!instanced) {
					shared = new Material (shared);
					if (!shared.name.EndsWith (" (Instance)")) shared.name += " (Instance)";
					instanced = true;
				}
				return shared;
			}
		}
		/// <summary>
		/// No mesh is consulted: the box comes from a fixed centre of zero and size of one about
		/// the transform, whereas Unity's renderer bounds follow the drawn mesh.
		/// </summary>
		public Bounds bounds { get { return Engine.BoxOf (transform, Vector3.zero, Vector3.one); } }
	}

	public class Collider : Component {
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		internal virtual Vector3 LocalCenter { get { return Vector3.zero; } }
		internal virtual Vector3 LocalSize { get { return Vector3.one; } }
		public Bounds bounds { get { return Engine.BoxOf (transform, LocalCenter, LocalSize); } }

		public bool Raycast (Ray ray, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit ();
			if (!enabled) return false;
			Bounds b = bounds;
			Vector3 lo = b.min, hi = b.max, o = ray.origin, d = ray.direction;
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				if (Math.Abs (d [i]) < 1e-9f) {
					if (o [i] < lo [i] || o [i] > hi [i]) return false;
					continue;
				}
				float t1 = (lo [i] - o [i]) / d [i], t2 = (hi [i] - o [i]) / d [i];
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				tmin = Math.Max (tmin, t1);
				tmax = Math.Min (tmax, t2);
				if (tmin > tmax) return false;
			}
			// A ray that starts inside the box does not hit it, as with the engine's physics.
			if (tmin < 0f || tmin > distance) return false;
			hitInfo.distance = tmin;
			hitInfo.collider = this;
			return true;
		}
	}

	public class BoxCollider : Collider {
		/// <summary>
		/// center and size have no setters and keep their defaults, unlike Unity's BoxCollider,
		/// where both can be assigned.
		/// </summary>
		public Vector3 center { get; }
		public Vector3 size { get; } = Vector3.one;
		internal override Vector3 LocalCenter { get { return center; } }
		internal override Vector3 LocalSize { get { return size; } }
	}

	public sealed class Rigidbody : Component {
		public Vector3 velocity { get; set; }
		/// <summary>
		/// Always false and not settable, unlike Unity's Rigidbody.
		/// </summary>
		public bool isKinematic { get; }
	}

	public static class Physics {
		public const int DefaultRaycastLayers = ~(1 << 2);
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) {
			hitInfo = new RaycastHit ();
			bool any = false;
			foreach (Collider c in Engine.ActiveColliders ()) {
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				if (c.Raycast (ray, out RaycastHit h, distance) && (!any || h.distance < hitInfo.distance)) {
					hitInfo = h;
					any = true;
				}
			}
			return any;
		}
	}

	public sealed class AudioClip : Object {
		internal AudioClip (string name) { this.name = name; }
	}

	public sealed class AudioSource : Behaviour {
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		/// <summary>
		/// Stays true after Play until Pause or Stop, whereas Unity clears it once a non-looping
		/// clip ends; PlayOneShot never sets it here.
		/// </summary>
		public bool isPlaying { get; private set; }
		/// <summary>Every clip started by Play or PlayOneShot, in order; playedVolumes holds the volume of each.</summary>
		public List<AudioClip> played = new List<AudioClip> ();
		public List<float> playedVolumes = new List<float> ();

		public void Play () {
			isPlaying = true;
			played.Add (clip);
			playedVolumes.Add (volume);
		}
		public void Pause () { isPlaying = false; }
		public void Stop () { isPlaying = false; }
		public void PlayOneShot (AudioClip clip, float volumeScale = 1f) {
			played.Add (clip);
			playedVolumes.Add (volume * volumeScale);
		}
	}

	public sealed class Shader : Object {
	}

	public class Material : Object {
		readonly Dictionary<string, float> floats = new Dictionary<string, float> ();
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color> ();
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture> ();
		readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2> ();
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();

		public Shader shader { get; set; }
		public Material (Shader shader) {
			this.shader = shader;
			name = "Material";
			colors ["_Color"] = Color.white;
		}
		public Material (Material source) {
			name = source.name;
			shader = source.shader;
			floats = new Dictionary<string, float> (source.floats);
			colors = new Dictionary<string, Color> (source.colors);
			textures = new Dictionary<string, Texture> (source.textures);
			scales = new Dictionary<string, Vector2> (source.scales);
			offsets = new Dictionary<string, Vector2> (source.offsets);
		}

		public Color color { get { return GetColor ("_Color"); } set { SetColor ("_Color", value); } }
		public Texture mainTexture { get { return GetTexture ("_MainTex"); } set { SetTexture ("_MainTex", value); } }

		/// <summary>
		/// Only properties set on this material count, plus _Color from the constructor, where
		/// Unity answers from the shader's properties.
		/// </summary>
		public bool HasProperty (string n) { return floats.ContainsKey (n) || colors.ContainsKey (n) || textures.ContainsKey (n); }
		public void SetFloat (string n, float v) { floats [n] = v; }
		public float GetFloat (string n) { return floats.TryGetValue (n, out float v) ? v : 0f; }
		public void SetColor (string n, Color v) { colors [n] = v; }
		public Color GetColor (string n) { return colors.TryGetValue (n, out Color v) ? v : Color.clear; }
		public void SetTexture (string n, Texture v) { textures [n] = v; }
		public Texture GetTexture (string n) { return textures.TryGetValue (n, out Texture v) ? v : null; }
		public void SetTextureScale (string n, Vector2 v) { scales [n] = v; }
		public void SetTextureOffset (string n, Vector2 v) { offsets [n] = v; }
		public Vector2 GetTextureOffset (string n) { return offsets.TryGetValue (n, out Vector2 v) ? v : Vector2.zero; }
		public bool SetPass (int pass) { return true; }
	}

	public enum TextureFormat { ARGB32 = 5 }

	public class Texture : Object {
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public sealed class Texture2D : Texture {
		Color[] pixels;

		public Texture2D (int width, int height) : this (width, height, TextureFormat.ARGB32, true) { }
		public Texture2D (int width, int height, TextureFormat format, bool mipmap) {
			base.width = width;
			base.height = height;
			pixels = new Color [width * height];
		}
		public void SetPixel (int x, int y, Color c) {
			if (x >= 0 && y >= 0 && x < width && y < height) pixels [y * width + x] = c;
		}
		/// <summary>
		/// Does nothing here; Unity uploads the pixels to the graphics card.
		/// </summary>
		public void Apply (bool updateMipmaps = true, bool makeNoLongerReadable = false) { }
		/// <summary>Nothing is drawn, so the screen reads as opaque black.</summary>
		public void ReadPixels (Rect source, int destX, int destY, bool recalculateMipMaps = true) {
			// Only the rectangle's size is used; its position is ignored.
			for (int y = 0; y < (int)source.height; y++)
				for (int x = 0; x < (int)source.width; x++)
					SetPixel (destX + x, destY + y, Color.black);
		}

		public byte[] EncodeToPNG () {
			MemoryStream raw = new MemoryStream ();
			for (int row = height - 1; row >= 0; row--) {
				raw.WriteByte (0);
				for (int x = 0; x < width; x++) {
					Color c = pixels [row * width + x];
					raw.WriteByte (Byte (c.r)); raw.WriteByte (Byte (c.g)); raw.WriteByte (Byte (c.b)); raw.WriteByte (Byte (c.a));
				}
			}
			MemoryStream z = new MemoryStream ();
			using (ZLibStream zs = new ZLibStream (z, CompressionLevel.Optimal, true)) raw.WriteTo (zs);
			MemoryStream png = new MemoryStream ();
			png.Write (new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] head = new byte [13];
			BigEndian (head, 0, (uint)width);
			BigEndian (head, 4, (uint)height);
			head [8] = 8;
			head [9] = 6;
			Chunk (png, "IHDR", head);
			Chunk (png, "IDAT", z.ToArray ());
			Chunk (png, "IEND", new byte [0]);
			return png.ToArray ();
		}
		static byte Byte (float f) { return (byte)Math.Round (Mathf.Clamp01 (f) * 255f); }
		static void BigEndian (byte[] b, int at, uint v) {
			b [at] = (byte)(v >> 24); b [at + 1] = (byte)(v >> 16); b [at + 2] = (byte)(v >> 8); b [at + 3] = (byte)v;
		}
		static void Chunk (Stream s, string type, byte[] data) {
			byte[] b = new byte [12 + data.Length];
			BigEndian (b, 0, (uint)data.Length);
			for (int i = 0; i < 4; i++) b [4 + i] = (byte)type [i];
			Array.Copy (data, 0, b, 8, data.Length);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < 8 + data.Length; i++) {
				crc ^= b [i];
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			BigEndian (b, 8 + data.Length, ~crc);
			s.Write (b, 0, b.Length);
		}
	}

	public struct WebCamDevice {
		internal WebCamDevice (string name) { this.name = name; }
		public string name { get; private set; }
	}

	public sealed class WebCamTexture : Texture {
		/// <summary>
		/// Always one device with a fixed name, whatever hardware is present, unlike Unity.
		/// </summary>
		public static WebCamDevice[] devices { get { return new[] { new WebCamDevice ("stand-in camera") }; } }
		public string deviceName { get; set; }
		public bool isPlaying { get; private set; }
		public WebCamTexture (string deviceName) : this (deviceName, 640, 480) { }
		public WebCamTexture (string deviceName, int width, int height) {
			this.deviceName = deviceName;
			base.width = width;
			base.height = height;
		}
		public void Play () { isPlaying = true; }
	}
}
