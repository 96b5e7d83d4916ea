using UnityEngine;

/// <summary>
/// A button run by the TouchController: it gives itself a tag from MyValues.btnTags and an id in
/// Start, and its state machine turns the controller's messages into BtnPushFunc and BtnFunc.
/// </summary>
public class Btn : BaseGameEntity
{
		public StateMachine<Btn> m_pStateMachine;
		/// <summary>
		/// Set when Update first runs the state machine; until then presses are ignored.
		/// </summary>
		public bool isRunning;
		/// <summary>
		/// A press was taken, so a release over the button fires it.
		/// </summary>
		public bool isPushed;

		public void setStateMachine ()
		{
				m_pStateMachine = new StateMachine<Btn> (this);
				m_pStateMachine.SetCurrentState (Btn_NormalState.Instance ());
		}

		/// <summary>
		/// Runs when the button is pressed.
		/// </summary>
		public virtual void BtnPushFunc ()
		{
		}

		/// <summary>
		/// Runs when the button is released over it.
		/// </summary>
		public virtual void BtnFunc ()
		{
		}

		public override bool HandleMessage (Telegram telegram)
		{
				return m_pStateMachine.HandleMessage (telegram);
		}
}
