using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Base of the tests: each starts from a reset engine and cleared run values, and builds in code
/// the few objects its scene would hold.
/// </summary>
public abstract class Scene {
	protected Scene () {
		Player.Reset ();
		foreach (FieldInfo field in typeof (TempValue).GetFields (BindingFlags.Public | BindingFlags.Static)) {
			field.SetValue (null, field.FieldType.IsValueType ? System.Activator.CreateInstance (field.FieldType) : null);
		}
	}

	/// <summary>An enabled orthographic camera at z -10 looking along +z.</summary>
	protected static Camera MakeCamera (string name = "Camera", string tag = "MainCamera") {
		GameObject go = new GameObject (name);
		go.tag = tag;
		go.transform.position = new Vector3 (0, 0, -10);
		Camera camera = go.AddComponent<Camera> ();
		camera.orthographic = true;
		return camera;
	}

	/// <summary>The Audio object: 100 sounds, 4 musics and its loop sound.</summary>
	protected static Audio MakeAudio () {
		GameObject go = new GameObject ("Audio");
		go.tag = "Audio";
		go.AddComponent<AudioSource> ();
		Audio audio = go.AddComponent<Audio> ();
		audio.sounds = Enumerable.Range (0, 100).Select (i => Player.MakeClip ("sound" + i)).ToArray ();
		audio.musics = Enumerable.Range (0, 4).Select (i => Player.MakeClip ("music" + i)).ToArray ();
		audio.loopAudio = new GameObject ("Loop").AddComponent<AudioSource> ();
		audio.soundAudio = new GameObject ("Sounds").AddComponent<AudioSource> ();
		return audio;
	}

	protected static AudioSource MakeSingleAudio () {
		GameObject go = new GameObject ("SingleAudio");
		go.tag = "SingleAudio";
		AudioSource source = go.AddComponent<AudioSource> ();
		go.AddComponent<AudioSingle> ();
		source.Play ();
		return source;
	}

	/// <summary>An object with a renderer and a collider at position, under an optional parent.</summary>
	protected static GameObject MakeObject (string name, Vector3 position = default (Vector3), GameObject parent = null) {
		GameObject go = new GameObject (name);
		go.AddComponent<Renderer> ();
		go.AddComponent<BoxCollider> ();
		if (parent != null) {
			go.transform.parent = parent.transform;
		}
		go.transform.position = position;
		return go;
	}

	protected static T MakeButton<T> (string name, Vector3 position = default (Vector3), GameObject parent = null) where T : Component {
		return MakeObject (name, position, parent).AddComponent<T> ();
	}

	/// <summary>Presses the pointer on the object's collider, then releases it.</summary>
	protected static void Press (GameObject go) {
		Player.RunFrames (2);
		Player.PointerDown (Player.PixelOf (go));
		Player.RunFrames (1);
		Player.PointerUp ();
		Player.RunFrames (1);
	}

	/// <summary>The sounds the Audio played, by number.</summary>
	protected static int[] Sounds (Audio audio) {
		return audio.soundAudio.played.Select (clip => System.Array.IndexOf (audio.sounds, clip)).ToArray ();
	}

	/// <summary>No script threw while the frames ran.</summary>
	protected static void AssertNoErrors () {
		Assert.DoesNotContain (Player.Log, line => line.StartsWith ("Exception:"));
	}
}
