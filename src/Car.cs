using UnityEngine;

/// <summary>
/// The player's car (tagged Player, entity 4): drives along +z through its rigidbody velocity. The
/// speed-up item and the head start (MSG_Car_Fly) add to its speed for a few seconds;
/// changingSceneAddSpeed adds to it and priority2MaxSpeed caps it while they are not -1.
/// </summary>
public class Car : BaseGameEntity {

	public float speed = 18f;
	/// <summary>
	/// Upper limit of the speed; -1 means no limit. MidScene sets 20 in the transition.
	/// </summary>
	public float priority2MaxSpeed = -1f;
	/// <summary>
	/// Added to the speed; -1 means nothing is added.
	/// </summary>
	public float changingSceneAddSpeed = -1f;
	public float speedUpAdd = 10f;
	public float speedUpTime = 3f;
	public float flyAdd = 20f;
	public float flyTime = 3f;
	public GameObject shockWheels;

	// Time.time at which the boost and the flight end.
	private float speedUpEnd = 0f;
	private float flyEnd = 0f;

	// Use this for initialization
	void Start () {
		SetID (4, this);
	}
	
	// Update is called once per frame
	void Update () {
		// The speed-up item only sets the flag; the car takes it and clears it.
		if (TempValue.fillSpeedUp) {
			TempValue.fillSpeedUp = false;
			speedUpEnd = Time.time + speedUpTime;
		}
		float curSpeed = speed;
		if (Time.time < speedUpEnd) {
			curSpeed += speedUpAdd;
		}
		if (Time.time < flyEnd) {
			curSpeed += flyAdd;
		}
		if (changingSceneAddSpeed != -1) {
			curSpeed += changingSceneAddSpeed;
		}
		if (priority2MaxSpeed != -1 && curSpeed > priority2MaxSpeed) {
			curSpeed = priority2MaxSpeed;
		}
		Vector3 velocity = rigidbody.velocity;
		velocity.z = curSpeed;
		rigidbody.velocity = velocity;
	}

	/// <summary>
	/// MSG_Car_Fly, the head start (StartItemBtnCarFly), makes the car fly ahead faster for flyTime
	/// seconds.
	/// </summary>
	public override bool HandleMessage (Telegram telegram) {
		if (telegram.msg == (int)MessageType.MSG_Car_Fly) {
			flyEnd = Time.time + flyTime;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Fits (true) or removes (false) the shock wheels.
	/// </summary>
	public void addCarShockWheels (bool isAdd) {
		shockWheels.SetActive (isAdd);
	}

	/// <summary>
	/// Ends the speed-up boost and the flight.
	/// </summary>
	public void Reset () {
		speedUpEnd = 0f;
		flyEnd = 0f;
	}
}
