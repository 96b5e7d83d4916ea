using UnityEngine;

/// <summary>
/// A message between entities: sender and receiver ids, the MessageType and any extra object.
/// </summary>
public class Telegram {
	public int sender;
	public int receiver;
	public int msg;
	public object extraInfo;

	public Telegram (int sender, int receiver, int msg, object extraInfo) {
		this.sender = sender;
		this.receiver = receiver;
		this.msg = msg;
		this.extraInfo = extraInfo;
	}
}
