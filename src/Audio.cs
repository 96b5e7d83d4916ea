using UnityEngine;

/// <summary>
/// On the object tagged Audio: its AudioSource plays the music, soundAudio the effects of sounds
/// played by number, and loopAudio is the loop sound that pausing stops.
/// </summary>
public class Audio : MonoBehaviour {

	public AudioClip[] sounds;
	/// <summary>
	/// The music of each audio state (see SwitchAudioState).
	/// </summary>
	public AudioClip[] musics;
	public AudioSource loopAudio;
	/// <summary>
	/// Plays the sounds, apart from the music, so that they keep the sound volume.
	/// </summary>
	public AudioSource soundAudio;

	void Start () {
		SetMusicVol ();
	}

	/// <summary>
	/// Plays sound n at the saved sound volume.
	/// </summary>
	public void PlayOneShot (int n) {
		soundAudio.PlayOneShot (sounds[n], PlayerPrefs.GetFloat ("soundVol", 1));
	}

	/// <summary>
	/// Applies the saved music volume.
	/// </summary>
	public void SetMusicVol () {
		audio.volume = PlayerPrefs.GetFloat ("musicVol", 1);
	}

	/// <summary>
	/// Takes the music of state, at the saved music volume. A different clip stops the music, so the
	/// caller starts it again; the same clip goes on playing.
	/// </summary>
	public void SwitchState (int state) {
		if (audio.clip != musics[state]) {
			audio.Stop ();
			audio.clip = musics[state];
		}
		SetMusicVol ();
	}

	/// <summary>
	/// Pauses the loop sound, or plays it again.
	/// </summary>
	public void PauseLoop (bool isPause) {
		if (isPause) {
			loopAudio.Pause ();
		} else {
			loopAudio.Play ();
		}
	}
}
