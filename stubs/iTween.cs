// Stand-in for iTween: a small working replacement written from the scripts' calls, not iTween itself.
// Each tween is one iTween component on its object, driven by its Update on Time.deltaTime: it waits
// `delay`, sends `onstart`, eases over `time` (default 1 s), sends `oncomplete` and removes itself.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeInCubic, easeInBack, easeOutBack, easeOutElastic }

	enum Kind { Move, Scale, Rotate, Alpha, Value, PunchScale, PunchRotation, ShakePosition, ShakeRotation }

	/// <summary>
	/// The full-screen object of CameraFadeAdd, whose alpha CameraFadeTo eases.
	/// </summary>
	static GameObject cameraFade;

	Hashtable args;
	Kind kind;
	EaseType ease;
	bool local;
	bool add;
	bool fixedEnds;
	bool started;
	float delay;
	float time;
	float elapsed;
	Vector3 start;
	Vector3 end;
	Vector3 amount;

	/// <summary>
	/// Forgets the camera-fade object; the host's reset calls it.
	/// </summary>
	public static void ResetAll () {
		cameraFade = null;
	}

	/// <summary>
	/// Pairs of key and value; the keys are matched without regard to case.
	/// </summary>
	public static Hashtable Hash (params object[] args) {
		Hashtable h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) {
			h[args[i]] = args[i + 1];
		}
		return h;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch(target, args, Kind.Move, false, false); }
	public static void MoveAdd (GameObject target, Hashtable args) { Launch(target, args, Kind.Move, false, true); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch(target, args, Kind.Scale, false, false); }
	public static void ScaleFrom (GameObject target, Hashtable args) { Launch(target, args, Kind.Scale, true, false); }
	public static void RotateTo (GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate, false, false); }
	public static void FadeTo (GameObject target, Hashtable args) { Launch(target, args, Kind.Alpha, false, false); }
	public static void FadeFrom (GameObject target, Hashtable args) { Launch(target, args, Kind.Alpha, true, false); }
	public static void ValueTo (GameObject target, Hashtable args) { Launch(target, args, Kind.Value, false, false); }
	public static void PunchScale (GameObject target, Hashtable args) { Launch(target, args, Kind.PunchScale, false, false); }
	public static void PunchRotation (GameObject target, Hashtable args) { Launch(target, args, Kind.PunchRotation, false, false); }
	public static void ShakePosition (GameObject target, Hashtable args) { Launch(target, args, Kind.ShakePosition, false, false); }
	public static void ShakeRotation (GameObject target, Hashtable args) { Launch(target, args, Kind.ShakeRotation, false, false); }

	/// <summary>
	/// Moves one step toward the target at once; called every frame, it follows a moving target.
	/// </summary>
	public static void MoveUpdate (GameObject target, Hashtable args) {
		Transform tr = target.transform;
		bool isLocal = Bool(args, "islocal");
		Vector3 cur = isLocal ? tr.localPosition : tr.position;
		Vector3 goal = Given(args, "position", cur);
		float t = Float(args, "time", 1f);
		float k = t <= 0f ? 1f : Math.Min(1f, Time.deltaTime / t);
		Vector3 next = cur + (goal - cur) * k;
		if (isLocal) {
			tr.localPosition = next;
		} else {
			tr.position = next;
		}
	}

	/// <summary>
	/// A texture of the colour for the camera fade.
	/// </summary>
	public static Texture2D CameraTexture (Color color) {
		Texture2D tex = new Texture2D(1, 1);
		tex.SetPixel(0, 0, color);
		return tex;
	}

	/// <summary>
	/// Adds the full-screen fade object showing the texture, fully transparent, and returns it.
	/// </summary>
	public static GameObject CameraFadeAdd (Texture2D texture) {
		if (cameraFade == null) {
			cameraFade = new GameObject("CameraFade");
			cameraFade.AddComponent<Renderer>();
			SetAlpha(cameraFade, 0f);
		}
		cameraFade.renderer.material.mainTexture = texture;
		return cameraFade;
	}

	/// <summary>
	/// Eases the fade object's alpha to `amount`.
	/// </summary>
	public static void CameraFadeTo (Hashtable args) {
		if (cameraFade != null) {
			Launch(cameraFade, args, Kind.Alpha, false, false);
		}
	}

	static void Launch (GameObject target, Hashtable args, Kind kind, bool from, bool add) {
		iTween tw = target.AddComponent<iTween>();
		tw.args = args;
		tw.kind = kind;
		tw.add = add;
		tw.delay = Float(args, "delay", 0f);
		tw.time = Float(args, "time", 1f);
		tw.local = Bool(args, "islocal") || (args["space"] != null && args["space"].ToString() == "Self");
		tw.ease = Ease(args["easetype"]);
		tw.amount = Given(args, "amount", Vector3.zero);
		if (kind == Kind.Value) {
			tw.start = new Vector3(Float(args, "from", 0f), 0f, 0f);
			tw.end = new Vector3(Float(args, "to", 1f), 0f, 0f);
			tw.fixedEnds = true;
		} else if (from) {
			// Jumps to the given value now and comes back to where the object is.
			tw.end = tw.Get();
			tw.start = tw.Target(tw.end);
			tw.Set(tw.start);
			tw.fixedEnds = true;
		}
	}

	void Update () {
		if (!started) {
			delay -= Time.deltaTime;
			if (delay > 0.0001f) {
				return;
			}
			started = true;
			if (args["onstart"] != null) {
				gameObject.SendMessage((string)args["onstart"], null, SendMessageOptions.DontRequireReceiver);
			}
			if (!fixedEnds) {
				start = Get();
				end = Target(start);
			}
			elapsed = Math.Max(0f, -delay);
		} else {
			elapsed += Time.deltaTime;
		}
		float t = time <= 0f ? 1f : Math.Min(1f, elapsed / time);
		Apply(t);
		if (t >= 1f) {
			if (args["oncomplete"] != null) {
				gameObject.SendMessage((string)args["oncomplete"], null, SendMessageOptions.DontRequireReceiver);
			}
			Destroy(this);
		}
	}

	void Apply (float t) {
		if (t >= 1f) {
			if (kind != Kind.Value) {
				Set(end);
			} else if (args["onupdate"] != null) {
				gameObject.SendMessage((string)args["onupdate"], end.x, SendMessageOptions.DontRequireReceiver);
			}
			return;
		}
		float e = Eval(ease, t);
		switch (kind) {
		case Kind.Value:
			if (args["onupdate"] != null) {
				gameObject.SendMessage((string)args["onupdate"], start.x + (end.x - start.x) * e, SendMessageOptions.DontRequireReceiver);
			}
			break;
		case Kind.Rotate:
			Set(start + new Vector3(Turn(start.x, end.x), Turn(start.y, end.y), Turn(start.z, end.z)) * e);
			break;
		case Kind.PunchScale:
		case Kind.PunchRotation:
			// Swings out to the amount and back twice, dying away to nothing.
			Set(start + amount * ((float)Math.Sin(t * 4.0 * Math.PI) * (1f - t)));
			break;
		case Kind.ShakePosition:
		case Kind.ShakeRotation:
			// A jitter within the amount on each axis, dying away to nothing.
			double w = elapsed * 50.0;
			Vector3 jitter = new Vector3((float)Math.Sin(w), (float)Math.Sin(w * 1.3 + 2.0), (float)Math.Sin(w * 0.7 + 4.0));
			Set(start + new Vector3(amount.x * jitter.x, amount.y * jitter.y, amount.z * jitter.z) * (1f - t));
			break;
		default:
			Set(start + (end - start) * e);
			break;
		}
	}

	/// <summary>
	/// The value that the tween ends at (or, for From, starts at), given the current one.
	/// </summary>
	Vector3 Target (Vector3 cur) {
		switch (kind) {
		case Kind.Move:
			return add ? cur + amount : Given(args, "position", cur);
		case Kind.Scale:
			return Given(args, "scale", cur);
		case Kind.Rotate:
			return Given(args, "rotation", cur);
		case Kind.Alpha:
			return new Vector3(Float(args, "alpha", Float(args, "amount", cur.x)), 0f, 0f);
		default:
			return cur;
		}
	}

	Vector3 Get () {
		Transform tr = transform;
		switch (kind) {
		case Kind.Move:
		case Kind.ShakePosition:
			return local ? tr.localPosition : tr.position;
		case Kind.Scale:
		case Kind.PunchScale:
			return tr.localScale;
		case Kind.Alpha:
			Renderer r = renderer;
			return new Vector3(r != null ? r.material.color.a : 1f, 0f, 0f);
		default:
			return local ? tr.localEulerAngles : tr.eulerAngles;
		}
	}

	void Set (Vector3 v) {
		Transform tr = transform;
		switch (kind) {
		case Kind.Move:
		case Kind.ShakePosition:
			if (local) {
				tr.localPosition = v;
			} else {
				tr.position = v;
			}
			break;
		case Kind.Scale:
		case Kind.PunchScale:
			tr.localScale = v;
			break;
		case Kind.Alpha:
			SetAlpha(gameObject, v.x);
			break;
		default:
			if (local) {
				tr.localEulerAngles = v;
			} else {
				tr.eulerAngles = v;
			}
			break;
		}
	}

	static void SetAlpha (GameObject go, float a) {
		Renderer r = go.renderer;
		if (r != null) {
			Color c = r.material.color;
			c.a = a;
			r.material.color = c;
		}
	}

	/// <summary>
	/// The value under key as a Vector3 (or basis), with any x, y, z given replacing its parts.
	/// </summary>
	static Vector3 Given (Hashtable args, string key, Vector3 basis) {
		Vector3 v = args[key] is Vector3 ? (Vector3)args[key] : basis;
		v.x = Float(args, "x", v.x);
		v.y = Float(args, "y", v.y);
		v.z = Float(args, "z", v.z);
		return v;
	}

	static float Float (Hashtable args, string key, float def) {
		return args[key] != null ? Convert.ToSingle(args[key]) : def;
	}

	static bool Bool (Hashtable args, string key) {
		return args[key] is bool && (bool)args[key];
	}

	static EaseType Ease (object o) {
		if (o is EaseType) {
			return (EaseType)o;
		}
		EaseType e;
		if (o is string && Enum.TryParse<EaseType>((string)o, true, out e)) {
			return e;
		}
		return EaseType.linear;
	}

	/// <summary>
	/// The shortest turn in degrees from one angle to another.
	/// </summary>
	static float Turn (float from, float to) {
		float d = (to - from) % 360f;
		if (d > 180f) d -= 360f;
		if (d < -180f) d += 360f;
		return d;
	}

	static float Eval (EaseType e, float t) {
		const float back = 1.7f;
		switch (e) {
		case EaseType.easeInCubic:
			return t * t * t;
		case EaseType.easeInBack:
			return t * t * ((back + 1f) * t - back);
		case EaseType.easeOutBack:
			float u = t - 1f;
			return u * u * ((back + 1f) * u + back) + 1f;
		case EaseType.easeOutElastic:
			return 1f - (float)(Math.Pow(2.0, -10.0 * t) * Math.Cos(t * 6.0 * Math.PI));
		default:
			return t;
		}
	}
}
