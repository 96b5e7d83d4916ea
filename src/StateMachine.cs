using UnityEngine;

/// <summary>
/// Runs the current state of its owner.
/// </summary>
public class StateMachine<T> {
	private T m_pOwner;
	private State<T> m_pCurrentState;

	public StateMachine (T owner) {
		m_pOwner = owner;
	}
	/// <summary>
	/// Sets the state without leaving the old one, then enters it.
	/// </summary>
	public void SetCurrentState (State<T> s) {
		m_pCurrentState = s;
		m_pCurrentState.Enter (m_pOwner);
	}
	public void SMUpdate () {
		if (m_pCurrentState != null) {
			m_pCurrentState.Execute (m_pOwner);
		}
	}
	/// <summary>
	/// Leaves the current state, then enters the new one.
	/// </summary>
	public void ChangeState (State<T> pNewState) {
		m_pCurrentState.Exit (m_pOwner);
		m_pCurrentState = pNewState;
		m_pCurrentState.Enter (m_pOwner);
	}
	/// <summary>
	/// Hands the telegram to the current state; false when there is none or it did not handle it.
	/// </summary>
	public bool HandleMessage (Telegram msg) {
		if (m_pCurrentState != null) {
			return m_pCurrentState.OnMessage (m_pOwner, msg);
		}
		return false;
	}
}
