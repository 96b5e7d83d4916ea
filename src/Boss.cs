using UnityEngine;

/// <summary>
/// A land's boss (Sun, NightFrost, GroundPig, RainBoss): while tracking, its rigidbody moves
/// along z at the car's speed, so it keeps pace with the car.
/// </summary>
public class Boss : MonoBehaviour {

	private bool isTrack = false;
	private GameObject car;

	// Use this for initialization
	protected void Start () {
		car = GameObject.FindWithTag ("Player");
	}
	
	// Update is called once per frame
	protected void Update () {
		if (isTrack) {
			rigidbody.velocity = new Vector3 (0f, 0f, car.rigidbody.velocity.z);
		}
	}

	/// <summary>
	/// True follows the car along z; false stops the boss where it is.
	/// </summary>
	public void setTrack (bool track) {
		isTrack = track;
		if (!track) {
			rigidbody.velocity = Vector3.zero;
		}
	}
}
