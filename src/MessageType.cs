using UnityEngine;

/// <summary>
/// Telegram messages.
/// </summary>
public enum MessageType {
	/// <summary>TouchController to a Btn: pressed.</summary>
	MSG_Btn_Push = 1,
	/// <summary>TouchController to a Btn: released over it.</summary>
	MSG_Btn_Fire = 2,
	/// <summary>TouchController to a Btn: the pointer left it.</summary>
	MSG_Btn_Cancel = 3,
	MSG_Subject_AddLObs = 10,
	MSG_Subject_AddSObs = 11,
	MSG_Shield_dissAppear = 12,
	MSG_Car_Fly = 22
}
