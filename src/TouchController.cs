/*
 * Game entity registered with id 3 that owns a state machine starting in
 * TouchController_NormalState. It steps the machine every frame and passes every telegram to it.
 */
using UnityEngine;

public class TouchController : BaseGameEntity
{

		public string pushedBtnTag;

		StateMachine<TouchController> m_pStateMachine;
	
		void Start ()
		{
				SetID (3, this);
				m_pStateMachine = new StateMachine<TouchController> (this);
				m_pStateMachine.SetCurrentState (TouchController_NormalState.Instance ());
		}
		
		void Update ()
		{
				m_pStateMachine.SMUpdate ();
		}
		
		/// <summary>
		/// Puts the machine back in the normal state without clearing pushedBtnTag.
		/// </summary>
		public void ResetBtn ()
		{
				m_pStateMachine.SetCurrentState (TouchController_NormalState.Instance ());
		}
		
		public StateMachine<TouchController> GetFSM ()
		{
				return m_pStateMachine;
		}
	
		public override bool HandleMessage (Telegram telegram)
		{
				return m_pStateMachine.HandleMessage (telegram);
		}
}
