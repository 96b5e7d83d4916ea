using UnityEngine;

/// <summary>
/// Singleton normal state for timed cards; the 0.8 second delay is measured from the last Enter of
/// any card.
/// </summary>
public class ItemCardStateBase_NormalState : State<ItemCardStateBase>{
	private float enterTime=0;
	private static ItemCardStateBase_NormalState instance;
	
	public static ItemCardStateBase_NormalState  Instance(){
		if(instance==null){
			instance=new ItemCardStateBase_NormalState();
		}
		return instance;
	}
	public override void Enter(ItemCardStateBase Entity){
		enterTime=Time.time;
	}
	public  override void Execute(ItemCardStateBase Entity){
		if(Time.time-enterTime>0.8){
			Entity.GetFSM().ChangeState(ItemCardStateBase_WorkingState.Instance());
		}
	}
	public  override void Exit(ItemCardStateBase Entity){
	}
}
