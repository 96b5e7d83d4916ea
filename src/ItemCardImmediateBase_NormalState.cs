using UnityEngine;

/// <summary>
/// Shared singleton state: enterTime is overwritten by every card that enters, so cards entering at
/// different times share one timer.
/// </summary>
public class ItemCardImmediateBase_NormalState : State<ItemCardImmediateBase>{
	private float enterTime=0;
	private static ItemCardImmediateBase_NormalState instance;
	
	public static ItemCardImmediateBase_NormalState  Instance(){
		if(instance==null){
			instance=new ItemCardImmediateBase_NormalState();
		}
		return instance;
	}
	public override void Enter(ItemCardImmediateBase Entity){
		enterTime=Time.time;
	}
	public  override void Execute(ItemCardImmediateBase Entity){
		// After one second the card fires its effect.
		if(Time.time-enterTime>1f){
			Entity.GetFSM().ChangeState(ItemCardImmediateBase_WorkingState.Instance());
		}
	}
	public  override void Exit(ItemCardImmediateBase Entity){
	}
}
