using UnityEngine;

/// <summary>
/// One state of a StateMachine: Enter when it becomes current, Execute each update, Exit when it
/// is left. OnMessage handles a dispatched telegram; false means it was not handled.
/// </summary>
public abstract class State<T> {
	public abstract void Enter (T Entity);
	public abstract void Execute (T Entity);
	public abstract void Exit (T Entity);
	public virtual bool OnMessage (T Entity, Telegram telegram) {
		return false;
	}
}
