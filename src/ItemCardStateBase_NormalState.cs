using UnityEngine;

/// <summary>
/// Singleton normal state for timed cards; the 0.8 second delay is measured from each card's own
/// Enter.
/// </summary>
public class ItemCardStateBase_NormalState : State<ItemCardStateBase>{
	private static ItemCardStateBase_NormalState instance;
	
	public static ItemCardStateBase_NormalState  Instance(){
		if(instance==null){
			instance=new ItemCardStateBase_NormalState();
		}
		return instance;
	}
	public override void Enter(ItemCardStateBase Entity){
		Entity.enterTime=Time.time;
	}
	public  override void Execute(ItemCardStateBase Entity){
		if(Time.time-Entity.enterTime>0.8){
			Entity.GetFSM().ChangeState(ItemCardStateBase_WorkingState.Instance());
		}
	}
	public  override void Exit(ItemCardStateBase Entity){
	}
}
