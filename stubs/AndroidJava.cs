// Stand-in for the engine's Java bridge as the scripts use it: it stands in for the game's Android
// activity (UnityPlayer's currentActivity). Ads, billing and sharing are services, not rebuilt:
// every Call is kept (method and arguments) for the host to read in Calls, showAdView/hideAdView
// set AdShown, and the billing calls (onGoogleWellet, onAilpay) are answered unpaid: nothing is
// ever credited, they are only logged like every call.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class AndroidJavaObject : IDisposable {
		/// <summary>
		/// Every call made on a Java object, in order: the method name and its arguments.
		/// </summary>
		public static List<KeyValuePair<string, object[]>> Calls = new List<KeyValuePair<string, object[]>>();
		/// <summary>
		/// Whether the activity's ad banner shows.
		/// </summary>
		public static bool AdShown;

		public readonly string className;

		public AndroidJavaObject (string className, params object[] args) {
			this.className = className;
		}

		public static void ResetLog () {
			Calls.Clear();
			AdShown = false;
		}

		public void Call (string methodName, params object[] args) {
			Calls.Add(new KeyValuePair<string, object[]>(methodName, args));
			if (methodName == "showAdView") {
				AdShown = true;
			} else if (methodName == "hideAdView") {
				AdShown = false;
			}
		}

		public void Dispose () {
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base(className) {
		}

		/// <summary>
		/// UnityPlayer's currentActivity is the stand-in activity; any other field is default.
		/// </summary>
		public T GetStatic<T> (string fieldName) {
			if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity" && typeof(T) == typeof(AndroidJavaObject)) {
				return (T)(object)new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");
			}
			return default(T);
		}
	}
}
