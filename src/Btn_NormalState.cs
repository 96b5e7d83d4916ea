using UnityEngine;

/// <summary>
/// The one state of a Btn: a push message runs BtnPushFunc, a fire message after a taken push
/// BtnFunc; a cancel drops the push. Pushes are ignored until the button's Update has run this state
/// (the Btn buttons skip it in the first frames).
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
		Entity.isRunning = true;
	}
	public override void Exit (Btn Entity) {
	}
	public override bool OnMessage (Btn Entity, Telegram telegram) {
		switch (telegram.msg) {
		case (int)MessageType.MSG_Btn_Push:
			if (!Entity.isRunning) {
				return false;
			}
			Entity.isPushed = true;
			Entity.BtnPushFunc ();
			return true;
		case (int)MessageType.MSG_Btn_Fire:
			if (!Entity.isPushed) {
				return false;
			}
			Entity.isPushed = false;
			Entity.BtnFunc ();
			return true;
		case (int)MessageType.MSG_Btn_Cancel:
			Entity.isPushed = false;
			return true;
		}
		return false;
	}
}
