using UnityEngine;

/// <summary>
/// On the object tagged SingleAudio: a sound that the buttons leaving a scene stop.
/// </summary>
public class AudioSingle : MonoBehaviour {

	public void StopAudio () {
		audio.Stop ();
	}
}
