using UnityEngine;

/// <summary>
/// The game's GUI (tagged GamingGUI, entity Table_ShieldIndicator): Hide and Show move it out of
/// view and back, and MSG_Shield_dissAppear hides the shield indicator.
/// </summary>
public class GamingGUI : BaseGameEntity {

	public GameObject shieldIndicator;

	private Vector3 showPosition;

	// Use this for initialization
	void Start () {
		SetID ((int)EntityType.Table_ShieldIndicator, this);
		showPosition = transform.localPosition;
	}

	/// <summary>
	/// Moves the GUI out of view, 60 below its place.
	/// </summary>
	public void Hide () {
		transform.localPosition = showPosition + new Vector3 (0f, -60f, 0f);
	}

	public void Show () {
		transform.localPosition = showPosition;
	}

	public override bool HandleMessage (Telegram telegram) {
		if (telegram.msg == (int)MessageType.MSG_Shield_dissAppear) {
			shieldIndicator.renderer.enabled = false;
			return true;
		}
		return false;
	}
}
