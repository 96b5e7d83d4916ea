using UnityEngine;

/// <summary>
/// Base for timed power-up cards: a state machine starts in the normal state, then moves to working
/// after a short delay.
/// </summary>
public class ItemCardStateBase : MonoBehaviour {
	public StateMachine<ItemCardStateBase> m_pStateMachine;
	public float workingTime=5;
	public Vector3 showScale=new Vector3(0.06774856f, 1f, 0.1082056f);
	// When this card entered its current state; each card keeps its own.
	public float enterTime=0;

	// Use this for initialization
	protected  void BaseStart () {
		m_pStateMachine=new StateMachine<ItemCardStateBase>(this);
		m_pStateMachine.SetCurrentState(ItemCardStateBase_NormalState.Instance());
	}

	protected void BaseUpdate () {
		m_pStateMachine.SMUpdate();
	}
	public  StateMachine<ItemCardStateBase>  GetFSM(){
		return m_pStateMachine;
	}
	public virtual void StartWorking(){
	}
	/// <summary>
	/// Default working update removes the card as soon as TempValue.willOver is set; overrides that
	/// skip the base call lose this.
	/// </summary>
	public virtual void UpdateWorking(){
		if(TempValue.willOver){
			Destroy(gameObject);
		}
	}
	public virtual void EndWorking(){
	}
}
