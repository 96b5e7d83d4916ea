/*
 * Single shared working state for immediate cards. On entry it applies the card's effect through
 * StartWorking, then destroys the card, so each card acts once; Execute and Exit do nothing.
 */
using UnityEngine;

public class ItemCardImmediateBase_WorkingState : State<ItemCardImmediateBase>{
	private float enterTime=0;
	
	private static ItemCardImmediateBase_WorkingState instance;
	
	public static ItemCardImmediateBase_WorkingState  Instance(){
		if(instance==null){
			instance=new ItemCardImmediateBase_WorkingState();
		}
		return instance;
	}
	public override void Enter(ItemCardImmediateBase Entity){
		Entity.StartWorking();
		// Runs after StartWorking so the effect finishes before the card is removed.
		Object.Destroy(Entity.gameObject);
	}
	public  override void Execute(ItemCardImmediateBase Entity){
	}
	public  override void Exit(ItemCardImmediateBase Entity){
	}
}
