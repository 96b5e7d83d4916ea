/*
 * Lazily created singleton state for NumbersController whose enter, execute and exit do nothing.
 * OnMessage returns false, reporting every telegram as not handled.
 */
using UnityEngine;

public class NumbersController_GloballState : State<NumbersController>
{
    private static NumbersController_GloballState instance;
    /// <summary>
    /// One shared instance is created on first call and returned to every caller after that.
    /// </summary>
    public static NumbersController_GloballState Instance()
    {
        if(instance == null)
        {
            instance = new NumbersController_GloballState();
        }
        return instance;
    }
    public override void Enter(NumbersController Entity)
    {
        ;
    }

    public override void Execute(NumbersController Entity)
    {
        ;
    }

    public override void Exit(NumbersController Entity)
    {
        ;
    }

    public override bool OnMessage(NumbersController Entity, Telegram telegram)
    {
        return false;
    }
}
