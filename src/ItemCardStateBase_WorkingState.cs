/*
 * Shared working state for timed cards. Entry moves the card to the ItemCardPS slot and starts its
 * effect. Each frame it runs UpdateWorking, blinks the card near the end, and then ends and
 * destroys it.
 */
using UnityEngine;

public class ItemCardStateBase_WorkingState : State<ItemCardStateBase>{
	private int blinkTimes=3;
	private int blinkTime=2;
	private static ItemCardStateBase_WorkingState instance;
	
	public static ItemCardStateBase_WorkingState  Instance(){
		if(instance==null){
			instance=new ItemCardStateBase_WorkingState();
		}
		return instance;
	}
	public override void Enter(ItemCardStateBase Entity){
		Entity.enterTime=Time.time;
		// The local position is read before reparenting and applied after, so the card lands on
		// that object's spot under the same parent.
		Vector3 temp = GameObject.FindWithTag("ItemCardPS").transform.localPosition;
		Entity.transform.parent =GameObject.FindWithTag("ItemCardPS").transform.parent;
		Entity.transform.localScale =Entity.showScale;
		Entity.transform.localPosition=temp;
		Entity.StartWorking();
	}
	public  override void Execute(ItemCardStateBase Entity){
		Entity.UpdateWorking();
		float timeTemp=Entity.workingTime+Entity.enterTime-Time.time;
		if(timeTemp<blinkTime){
			// Slot of 2/6 ≈ 0.33 s; at 1.5 s left, 1.5/0.33 gives 4, even, so visible; at 1.2 s it
			// gives 3, hidden.
			float time=blinkTime/(blinkTimes*2f);
			int num=(int)(timeTemp/time)%2;
			if(num==1)Entity.renderer.enabled=false;
			else Entity.renderer.enabled=true;
		}
		if(timeTemp<0){
			Entity.EndWorking();
			Object.Destroy(Entity.gameObject);
		}
	}
	public  override void Exit(ItemCardStateBase Entity){
	}
}
