using UnityEngine;

/// <summary>
/// The reward banner under the GUI camera: shows a mid-scene corn reward or a distance milestone
/// for a few seconds. It waits out of view where the scene puts it and shows at showPosition.
/// </summary>
public class AnimReward : MonoBehaviour {

	public Numbers cornsNum;
	public Numbers distanceNum;
	/// <summary>
	/// Local position of the banner while shown.
	/// </summary>
	public Vector3 showPosition;
	public float showTime = 3f;

	private Vector3 hidePosition;

	// Use this for initialization
	void Start () {
		hidePosition = transform.localPosition;
	}

	/// <summary>
	/// Shows num corns and adds them to CornScore.
	/// </summary>
	public void SetRewardCornsNum (int num) {
		distanceNum.setHide (true);
		cornsNum.number = num;
		cornsNum.setNumber ();
		PlayerPrefs.SetInt ("CornScore", PlayerPrefs.GetInt ("CornScore", 0) + num);
	}

	/// <summary>
	/// Shows the milestone distance.
	/// </summary>
	public void SetDistanceLog (int distance) {
		cornsNum.setHide (true);
		distanceNum.number = distance;
		distanceNum.setNumber ();
	}

	/// <summary>
	/// Shows the banner and hides it showTime seconds later.
	/// </summary>
	public void RewardblankShow () {
		transform.localPosition = showPosition;
		Invoke ("RewardblankHide", showTime);
	}

	void RewardblankHide () {
		transform.localPosition = hidePosition;
	}
}
