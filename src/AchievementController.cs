using UnityEngine;

/// <summary>
/// Tagged AchievementController, entity Subject_AddLN: counts the large and small obstacles of a
/// game, which ObstacleL and ObstacleS report, and carries the achievement GUI into the game.
/// </summary>
public class AchievementController : BaseGameEntity {

	public int largeObsNum;
	public int smallObsNum;

	// Use this for initialization
	void Start () {
		SetID ((int)EntityType.Subject_AddLN, this);
	}

	/// <summary>
	/// Starts a game's counts at zero.
	/// </summary>
	public void StartNewGameInit () {
		largeObsNum = 0;
		smallObsNum = 0;
	}

	/// <summary>
	/// Shows the achievement GUI and keeps it across the load into the game.
	/// </summary>
	public void PushAchievementOnboard (GameObject gui) {
		gui.SetActive (true);
		DontDestroyOnLoad (gui);
	}

	public override bool HandleMessage (Telegram telegram) {
		switch (telegram.msg) {
		case (int)MessageType.MSG_Subject_AddLObs:
			largeObsNum++;
			return true;
		case (int)MessageType.MSG_Subject_AddSObs:
			smallObsNum++;
			return true;
		}
		return false;
	}
}
