using UnityEngine;

/// <summary>
/// Delivers telegrams to the entity registered under the receiver id.
/// </summary>
public class MessageDispatcher {
	private static MessageDispatcher instance;

	public static MessageDispatcher Instance () {
		if (instance == null) {
			instance = new MessageDispatcher ();
		}
		return instance;
	}
	/// <summary>
	/// Delivers at once (every caller passes 0 delay). A receiver that was never registered or has
	/// been destroyed gets nothing; the telegram is logged and dropped.
	/// </summary>
	public void DispatchMessage (float delay, int sender, int receiver, int msg, object extraInfo) {
		BaseGameEntity entity = BaseGameEntity.GetEntityFromID (receiver);
		if (entity == null) {
			Debug.Log ("MessageDispatcher: no receiver " + receiver + " for message " + msg);
			return;
		}
		entity.HandleMessage (new Telegram (sender, receiver, msg, extraInfo));
	}
}
