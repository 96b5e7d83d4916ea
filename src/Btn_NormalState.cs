using UnityEngine;

/// <summary>
/// The one state of a Btn: a push message runs BtnPushFunc, a fire message BtnFunc; a cancel needs
/// nothing.
/// </summary>
public class Btn_NormalState : State<Btn> {
	private static Btn_NormalState instance;

	public static Btn_NormalState Instance () {
		if (instance == null) {
			instance = new Btn_NormalState ();
		}
		return instance;
	}
	public override void Enter (Btn Entity) {
	}
	public override void Execute (Btn Entity) {
	}
	public override void Exit (Btn Entity) {
	}
	public override bool OnMessage (Btn Entity, Telegram telegram) {
		switch (telegram.msg) {
		case (int)MessageType.MSG_Btn_Push:
			Entity.BtnPushFunc ();
			return true;
		case (int)MessageType.MSG_Btn_Fire:
			Entity.BtnFunc ();
			return true;
		case (int)MessageType.MSG_Btn_Cancel:
			return true;
		}
		return false;
	}
}
