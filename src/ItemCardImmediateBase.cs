using UnityEngine;

/// <summary>
/// Base for cards that act at once: a state machine starts in the normal state, then the working
/// state runs StartWorking and removes the card.
/// </summary>
public class ItemCardImmediateBase : MonoBehaviour {
	public StateMachine<ItemCardImmediateBase> m_pStateMachine;
	// When this card entered its current state; each card keeps its own.
	public float enterTime=0;

	protected void BaseStart () {
		m_pStateMachine=new StateMachine<ItemCardImmediateBase>(this);
		m_pStateMachine.SetCurrentState(ItemCardImmediateBase_NormalState.Instance());
	}

	protected void BaseUpdate () {
		m_pStateMachine.SMUpdate();
	}
	public StateMachine<ItemCardImmediateBase> GetFSM(){
		return m_pStateMachine;
	}
	public virtual void StartWorking(){
	}
}
