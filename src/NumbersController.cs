/*
 * Game entity that owns the state machine updating the distance and score displays. It registers
 * as EntityType.Table_NumScore so dispatched telegrams reach it. It starts in
 * NumbersController_NormalState, ticks the machine each frame and forwards every message to it.
 */
using UnityEngine;

public class NumbersController : BaseGameEntity {

    public StateMachine<NumbersController> m_pStateMachine;
    /// <summary>
    /// Last distance step handled by the normal state, so each step is acted on once; starts at 0.
    /// </summary>
    public int curCount;

    // Use this for initialization
    void Start()
    {
        SetID((int)EntityType.Table_NumScore, this);
        m_pStateMachine = new StateMachine<NumbersController>(this);
        m_pStateMachine.SetCurrentState(NumbersController_NormalState.Instance());
        curCount = 0;
    }

    // Update is called once per frame
    void Update()
    {
        m_pStateMachine.SMUpdate();
    }
    public StateMachine<NumbersController> GetFSM()
    {
        return m_pStateMachine;
    }
    public override bool HandleMessage(Telegram telegram)
    {
        return m_pStateMachine.HandleMessage(telegram);
    }
}
