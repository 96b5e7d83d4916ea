using UnityEngine;

/// <summary>
/// Shared singleton state: each card's one second is timed from its own enterTime.
/// </summary>
public class ItemCardImmediateBase_NormalState : State<ItemCardImmediateBase>{
	private static ItemCardImmediateBase_NormalState instance;
	
	public static ItemCardImmediateBase_NormalState  Instance(){
		if(instance==null){
			instance=new ItemCardImmediateBase_NormalState();
		}
		return instance;
	}
	public override void Enter(ItemCardImmediateBase Entity){
		Entity.enterTime=Time.time;
	}
	public  override void Execute(ItemCardImmediateBase Entity){
		// After one second the card fires its effect.
		if(Time.time-Entity.enterTime>1f){
			Entity.GetFSM().ChangeState(ItemCardImmediateBase_WorkingState.Instance());
		}
	}
	public  override void Exit(ItemCardImmediateBase Entity){
	}
}
