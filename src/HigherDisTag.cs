using UnityEngine;

/// <summary>
/// The "new best distance" tag, hidden until ShowHigherDisTag shows it for a few seconds.
/// </summary>
public class HigherDisTag : MonoBehaviour {

	public float showTime = 3f;

	// Use this for initialization
	void Start () {
		renderer.enabled = false;
	}

	public void ShowHigherDisTag () {
		renderer.enabled = true;
		Invoke ("HideHigherDisTag", showTime);
	}

	void HideHigherDisTag () {
		renderer.enabled = false;
	}
}
